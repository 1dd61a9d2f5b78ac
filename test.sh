#!/usr/bin/env bash
# Builds the solution and runs every test with xunit's console runner under mono.
# The tests open windows, so run it under a display: xvfb-run -a bash test.sh
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SpamBlazer.sln
export MONO_IOMAP=all
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
set +e
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/SpamBlazer.Tests/bin/Debug/net48/SpamBlazer.Tests.dll -parallel none -noshadow | tee /tmp/sb-test.log
status=${PIPESTATUS[0]}
set -e
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/sb-test.log | tail -1 |
    { read -r total errors failed skipped; echo "Tests: $((total - errors - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; }
exit "$status"
