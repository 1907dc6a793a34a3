#!/usr/bin/env bash
# Starts RingManager as a user would, with the stand-ins it needs from stubs/: builds what is missing,
# starts the device stand-in on /dev/ttyUSB0, the update service stand-in on 127.0.0.1:8731 and the
# PDF printer, then runs the program under mono (under xvfb-run when there is no display).
# Arguments go to the program (a .ring file to open).
# A phone number written to $RINGMANAGER_CALLS (default /tmp/ringmanager-calls) simulates a call to the device.
set -e
cd "$(dirname "$0")/.."
dotnet build -nologo -v q RingManagerGUI/RingManagerGUI.csproj
dotnet build -nologo -v q stubs/DeviceStandIn/DeviceStandIn.csproj
dotnet build -nologo -v q stubs/UpdateService/UpdateService.csproj
bash stubs/printer/start-printer.sh
mkdir -p stubs/serial-lines/bin
gcc -shared -fPIC -o stubs/serial-lines/bin/modemlines.so stubs/serial-lines/modemlines.c -ldl
calls=${RINGMANAGER_CALLS:-/tmp/ringmanager-calls}
[ -p "$calls" ] || { rm -f "$calls"; mkfifo "$calls"; }
exec 3<>"$calls"
mono stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe --port "${RINGMANAGER_PORT:-/dev/ttyUSB0}" <&3 &
device=$!
mono stubs/UpdateService/bin/Debug/net48/UpdateService.exe --file stubs/UpdateService/versions.xml &
update=$!
trap 'kill $device $update 2>/dev/null; rm -f "${RINGMANAGER_PORT:-/dev/ttyUSB0}"' EXIT
cd RingManagerGUI/bin/Debug/net48
run=(env LD_PRELOAD="$PWD/../../../../stubs/serial-lines/bin/modemlines.so" MONO_IOMAP=all MONO_HELP_VIEWER=xchm mono RingManagerGUI.exe "$@")
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"; fi
