#!/bin/sh
# Starts PCMaster with its BMS stand-in (builds nothing; build first, see README).
#  - socat makes a pty pair: program side /dev/ttyS50 (BMS_PORT_LINK), device side /tmp/bmsdev-tty (BMS_TTY)
#  - stubs/BmsDevice answers on it (and on its CAN/UDP/BLE ports)
#  - PCMaster runs under Mono from src/PCMaster/bin/Debug/net48, on $DISPLAY or a virtual one (xvfb-run),
#    with the pty modem-line stand-in (libptymodem.so, built with BmsDevice) preloaded so it can open the pty
# The stand-ins are stopped when PCMaster exits.
root=$(cd "$(dirname "$0")/.." && pwd)
port=${BMS_PORT_LINK:-/dev/ttyS50}
export BMS_TTY=${BMS_TTY:-/tmp/bmsdev-tty}
dev="$root/stubs/BmsDevice/bin/Debug/net10.0/BmsDevice.dll"
app="$root/src/PCMaster/bin/Debug/net48"

[ -f "$dev" ] || { echo "missing $dev: dotnet build stubs/BmsDevice" >&2; exit 1; }
[ -f "$app/PCMaster.exe" ] || { echo "missing $app/PCMaster.exe: dotnet build src/PCMaster" >&2; exit 1; }

socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$BMS_TTY" &
socat_pid=$!
dotnet "$dev" &
dev_pid=$!
trap 'kill $dev_pid $socat_pid 2>/dev/null' EXIT INT TERM

cd "$app" || exit 1
export MONO_IOMAP=all LD_PRELOAD="$(dirname "$dev")/libptymodem.so${LD_PRELOAD:+:$LD_PRELOAD}"
if [ -n "$DISPLAY" ]; then
    mono PCMaster.exe "$@"
else
    xvfb-run -a mono PCMaster.exe "$@"
fi
