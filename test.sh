#!/usr/bin/env bash
# Builds the tests with all they reference, then runs them under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow | tee tests/bin/result.txt
grep -qE 'Total: [1-9]' tests/bin/result.txt
