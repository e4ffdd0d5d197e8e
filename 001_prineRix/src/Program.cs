/*
 * Starts the application, but first checks whether another copy of the same executable is already
 * running. If one is found, its main window is restored if minimized and brought to the front, and
 * this process exits without creating a form. GetPreviousProcess finds that copy by process name
 * and full executable path, and WakeupWindow uses the user32 calls declared here on that copy's
 * main window handle.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace prineRix
{
    static class Program
    {
        private const string CheckAppExe1 = "PumpDBManager2";
        private const string CheckAppName1 = "Utility Pump Database Manager2";

        private const string CheckAppExe2 = "BaseStationManager2";
        private const string CheckAppName2 = "Utility BaseStation Manager2";

        /// <summary>
        /// The ShowWindow command that restores a minimized window to its previous size and
        /// position.
        /// </summary>
        private const int SW_RESTORE = 9;

        /// <summary> 
        /// フォアグラウンドウィンドウをアクティブウィンドウにする。 
        /// </summary> 
        /// <param name="hWnd">フォアグラウンドウィンドウにしたいウィンドウのハンドル</param> 
        /// <returns>成功の場合は true が、失敗の場合は false が返ります。</returns> 
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary> 
        /// 指定したプロセスの以前の実行インスタンスのウィンドウを表示する。 
        /// </summary> 
        /// <param name="hWnd">コントロールのウィンドウハンドル</param> 
        /// <param name="nCmdShow">コントロールの表示状態</param> 
        /// <returns>成功の場合は true が、失敗の場合は false が返ります。</returns> 
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        /// <summary> 
        /// 最小化(アイコン化)されているかを調べる。 
        /// IsIconic関数 
        /// </summary> 
        /// <param name="hWnd">調べたいウィンドウのハンドル</param> 
        /// <returns>最小化されている場合はtrueが、最小化されていない場合はfalseが返ります。</returns> 
        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {

            // Both calls must come before any form is created, so they stay ahead of the process
            // check and MainForm.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //アプリケーションの多重起動チェック
            Process checkProcess = GetPreviousProcess();
            if (checkProcess != null)
            {
                // The handle can be zero if the other copy has no main window yet; the user32
                // calls are then made with that value.
                WakeupWindow(checkProcess.MainWindowHandle);
            }
            else
            {
                // Runs only when no earlier copy was found; Main returns when MainForm closes.
                Application.Run(new MainForm());
            }
        }

        /// <summary> 
        /// 指定したウィンドウをアクティブにする。 
        /// </summary> 
        /// <param name="hWnd">アクティブにしたいウィンドウのハンドル</param> 
        public static void WakeupWindow(IntPtr hWnd)
        {
            // 最小化表示している場合は通常表示に戻す 
            if (IsIconic(hWnd))
            {
                // Without restoring first, a minimized window would be activated while staying
                // minimized.
                ShowWindowAsync(hWnd, SW_RESTORE);
            }

            // 指定したプロセスのウィンドウをアクティブにする 
            SetForegroundWindow(hWnd);

        }

        /// <summary> 
        /// 起動しようとしているプロセスが既に起動しているかを調べます。
        /// </summary> 
        /// <returns>起動済みのプロセスの場合は当該プロセスが、未起動の場合は null が返ります。</returns> 
        public static Process GetPreviousProcess()
        {
            #region 起動済みのプロセスを調べる 
            // 動作確認中の実際のファイル名 
            string exeName1 = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            // EXE名部分を取り出し 
            string appName1 = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

            //プロセス名を指定して検索
            System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(appName1);

            // A count of one means only this process has the name, so no search is needed.
            if (ps.Length > 1)
            {
                // 起動プロセスと検出プロセスのフォルダを取得
                foreach (System.Diagnostics.Process p in ps)
                {
                    // Skips the current process, which always appears in the list it searched.
                    if (p.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
                    {
                        // A case-insensitive comparison of full paths, so only a copy started from
                        // the same file counts: a copy run from another folder gives null here and
                        // both instances run.
                        try
                        {
                            if (string.Compare(p.MainModule.FileName, exeName1, true) == 0)
                            {
                                // 検索したプロセスを返す。
                                return p;
                            }
                        }
                        catch (System.ComponentModel.Win32Exception)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }

                }

            }
            else
            {
                // Also reached when the name matches and the path differs, through the final
                // return below.
                return null;
            }
            #endregion

            return null;
        }
    }
}
