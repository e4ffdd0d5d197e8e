#!/usr/bin/env bash
# Starts prineRix as a user runs it, after the build (dotnet build prineRix.slnx): the base-station
# stand-in in the background on 127.0.0.1:15550 with the pumps in stubs/BaseStation/pumps.txt, then
# the program under Mono on $DISPLAY, or under xvfb-run when no display is set. Arguments go to the
# stand-in (e.g. --speed 60); its log is in /tmp/prineRix-basestation.log.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
bin="$root/001_prineRix/bin/Debug/net48"
gcc -shared -fPIC -o "$root/stubs/user32/libuser32.so" "$root/stubs/user32/user32.c"
# Mono names another managed process after its runtime binary, so the program runs through a copy
# of the runtime named prineRix: the single-instance check then finds an earlier copy by name.
cp -u "$(readlink -f "$(command -v mono)")" "$bin/prineRix"
# Mono's chart assembly is unfinished; its stand-in goes beside the program, where Mono loads it first.
cp -u "$root/stubs/DataVisualization/bin/Debug/net48/System.Windows.Forms.DataVisualization.dll" "$bin/"
mono "$root/stubs/BaseStation/bin/Debug/net48/BaseStation.exe" --pumps "$root/stubs/BaseStation/pumps.txt" "$@" \
    > /tmp/prineRix-basestation.log 2>&1 &
station=$!
trap 'kill $station 2>/dev/null' EXIT
export MONO_IOMAP=all LD_LIBRARY_PATH="$root/stubs/user32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
cd "$bin"
if [ -n "${DISPLAY:-}" ]; then ./prineRix prineRix.exe; else xvfb-run -a ./prineRix prineRix.exe; fi
