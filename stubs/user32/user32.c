/*
 * Stand-in for Windows' user32.dll, which Mono on Linux lacks. It exports only the calls prineRix
 * makes (MainForm and PostRegistrationForm hide and restore the window's Close item; Program raises
 * an earlier copy's window) so that their code runs. There is no Win32 window manager here: each
 * call does nothing and reports success.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c; Mono finds it through LD_LIBRARY_PATH.
 */
#include <stdint.h>

typedef intptr_t HANDLE;

/* The system menu is the window itself: a non-zero handle for RemoveMenu and EnableMenuItem. */
HANDLE GetSystemMenu(HANDLE hWnd, int bRevert) { return bRevert ? 0 : hWnd; }
int RemoveMenu(HANDLE hMenu, unsigned int uPosition, unsigned int uFlags) { return hMenu != 0; }
int EnableMenuItem(HANDLE hMenu, unsigned int uIDEnableItem, unsigned int uEnable) { return 0; }
int GetMenuItemCount(HANDLE hMenu) { return 0; }
int InsertMenuItem(HANDLE hMenu, unsigned int uItem, int fByPosition, void *lpmii) { return hMenu != 0; }
int SetForegroundWindow(HANDLE hWnd) { return 1; }
int ShowWindowAsync(HANDLE hWnd, int nCmdShow) { return 1; }
int IsIconic(HANDLE hWnd) { return 0; }
