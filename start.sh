#!/usr/bin/env bash
# Builds the program and starts it under Mono with two simulated indicators (stubs/indicators) on
# /dev/ttyUSB0 and /dev/ttyUSB1; inside Xvfb when there is no display. The simulators stop with it.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/ObneNix.csproj -c Release -nologo -v quiet
bash stubs/indicators/start-simulators.sh
trap 'bash stubs/indicators/start-simulators.sh --stop' EXIT
export LD_PRELOAD=$(bash stubs/indicators/start-simulators.sh --build)
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Release/net48/ObneNix.exe
else
    xvfb-run -a mono src/bin/Release/net48/ObneNix.exe
fi
