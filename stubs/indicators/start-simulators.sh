#!/usr/bin/env bash
# Starts stand-ins for serial force indicators: each is indicator_sim.py behind a socat
# pseudo-terminal linked at PATH (/dev/ttyUSB* is what Mono's SerialPort.GetPortNames lists), and
# builds the preload library Mono needs to open a pty (LD_PRELOAD=DIR/libptyioctl.so).
#   start-simulators.sh [--dir DIR] [MODEL:PATH:SERIAL:READING ...]
#       MODEL is M4215 or DSC (any other answers nothing);
#       default: M4215:/dev/ttyUSB0:4215001:1234.5 DSC:/dev/ttyUSB1:131077:250.25
#   start-simulators.sh --build [--dir DIR]   only builds the library and prints its path
#   start-simulators.sh --stop [--dir DIR]    stops the simulators started with that DIR
# DIR defaults to /tmp/obnenix-indicators and holds the library, the pids and socat.log.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=/tmp/obnenix-indicators
mode=start
while [ $# -gt 0 ]; do
    case $1 in
        --dir) dir=$2; shift 2 ;;
        --build) mode=build; shift ;;
        --stop) mode=stop; shift ;;
        *) break ;;
    esac
done
mkdir -p "$dir"
if [ $mode = stop ]; then
    [ -f "$dir/pids" ] && kill $(cat "$dir/pids") 2>/dev/null || true
    rm -f "$dir/pids"
    exit 0
fi

lib=$dir/libptyioctl.so
[ "$lib" -nt "$here/ptyioctl.c" ] || gcc -shared -fPIC -O2 -o "$lib" "$here/ptyioctl.c" -ldl
if [ $mode = build ]; then echo "$lib"; exit 0; fi

command -v socat >/dev/null || { apt-get update -qq && apt-get install -y -qq socat; } >&2
[ $# -gt 0 ] || set -- M4215:/dev/ttyUSB0:4215001:1234.5 DSC:/dev/ttyUSB1:131077:250.25
for spec in "$@"; do
    IFS=: read -r model path serial reading <<<"$spec"
    rm -f "$path"
    socat PTY,link="$path",raw,echo=0 EXEC:"python3 $here/indicator_sim.py $model $serial $reading" \
        </dev/null >>"$dir/socat.log" 2>&1 &
    echo $! >>"$dir/pids"
    for i in $(seq 50); do [ -e "$path" ] && break; sleep 0.1; done
done
echo "Simulators started. Run Mono with LD_PRELOAD=$lib; stop them with: $0 --stop --dir $dir"
