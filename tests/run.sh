#!/usr/bin/env bash
# Builds the solution and runs every test under Mono (forms need a display: Xvfb).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build ElneVel.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" tests/ElneVel.Tests/bin/Debug/net48/ElneVel.Tests.dll -noshadow | tee /tmp/elnevel-tests.log || status=$?
awk -F'[:,] *' '/Total:/ {print $2-$4-$6-$8 " passed, " $4+$6 " failed"}' /tmp/elnevel-tests.log
exit ${status:-0}
