#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/ObneNix.Tests/ObneNix.Tests.csproj -c Release -nologo -v quiet
export LD_PRELOAD=$(bash stubs/indicators/start-simulators.sh --build)
export MONO_IOMAP=all
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net462/xunit.console.exe
xvfb-run -a mono "$runner" tests/ObneNix.Tests/bin/Release/net48/ObneNix.Tests.dll -noshadow "$@"
