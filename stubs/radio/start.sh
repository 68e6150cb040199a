#!/usr/bin/env bash
# Starts the virtual cable (socat, the program's end at /dev/ttyUSB0), the radio stand-in at its other
# end, and the program with the modem-line library preloaded; stopping the program stops the rest.
# Usage: bash stubs/radio/start.sh [FCC|CE]   (the radio's memory: $RADIO_MEMORY, by default
# ~/.gardano-radio-<region>.mem, first copied from the sample beside this script)
set -eu
here=$(cd "$(dirname "$0")" && pwd)
region=${1:-FCC}
case $region in
    FCC) model=AU147_US.V1.3.5 sample=fcc.mem ;;
    CE) model=AU148_US.V1.3.5 sample=ce.mem ;;
    *) echo "usage: $0 [FCC|CE]" >&2; exit 2 ;;
esac
memory=${RADIO_MEMORY:-$HOME/.gardano-radio-$region.mem}
[ -f "$memory" ] || cp "$here/$sample" "$memory"
dotnet build "$here/RadioStandIn.csproj" -nologo -v q >/dev/null
dotnet build "$here/../../src/GardaNo.csproj" -nologo -v q >/dev/null
socat pty,link=/dev/ttyUSB0,raw,echo=0 EXEC:"mono $here/bin/Debug/net48/RadioStandIn.exe $region $model $memory" &
cable=$!
trap 'kill $cable 2>/dev/null' EXIT
while [ ! -e /dev/ttyUSB0 ]; do sleep 0.1; done
LD_PRELOAD=$here/bin/libptyioctl.so mono "$here/../../src/bin/Debug/net48/GardaNo.exe"
