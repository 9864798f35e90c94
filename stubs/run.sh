#!/usr/bin/env bash
# Starts a configurator, or the cell calibration example, against its device stand-in: builds what
# it needs, starts a socat pty pair, the stand-in on one end and the program under Mono on the
# other, with the stubs' library preloaded. Stopping the program stops the rest.
# Usage: bash stubs/run.sh a11013|a1103|calibration [program arguments]
set -e
cd "$(dirname "$0")/.."
case "$1" in
  a11013) device=a11013 program=MelviDor.A11013.ControllerConfigurator/MelviDor.A11013.ControllerConfigurator ;;
  a1103) device=a1103 program=MelviDor.A1103.Configurator/MelviDor.A1103.Configurator ;;
  calibration) device=a1103 program=examples/CellCalibration/CellCalibration ;;
  *) echo "usage: bash stubs/run.sh a11013|a1103|calibration [program arguments]" >&2; exit 2 ;;
esac
name=$1
shift
gcc -shared -fPIC -o stubs/libptyserial.so stubs/ptyserial.c -ldl
dotnet build -v q --nologo "$program.csproj"
dotnet build -v q --nologo stubs/DeviceStandIn/DeviceStandIn.csproj
dir=$(mktemp -d)
socat pty,raw,echo=0,link="$dir/host" pty,raw,echo=0,link="$dir/device" &
socat_pid=$!
trap 'kill $stand_in_pid $socat_pid 2>/dev/null; rm -rf "$dir"' EXIT
while [ ! -e "$dir/host" ] || [ ! -e "$dir/device" ]; do sleep 0.1; done
export LD_PRELOAD="$PWD/stubs/libptyserial.so"
mono stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe "$device" "$dir/device" &
stand_in_pid=$!
if [ "$name" = calibration ]; then
  set -- "$dir/host" "$@"
else
  echo "Type this port into the port box: $dir/host"
fi
mono "$(dirname "$program")/bin/Debug/net48/$(basename "$program").exe" "$@"
