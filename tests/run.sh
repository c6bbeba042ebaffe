#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, starts the AccountServer stand-in and runs every test under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Alnelin.Tests.csproj -nologo -v q
dotnet build stubs/AccountServer/AccountServer.csproj -nologo -v q
mono stubs/AccountServer/bin/Debug/net48/AccountServer.exe &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
sleep 1
cd tests/bin/Debug
status=0
# xdg-open (opening an export folder) hands a folder to $BROWSER: keep it from starting one during the tests
export BROWSER=true
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1920x1200x24" mono --debug xunit.console.exe Alnelin.Tests.dll -noappdomain -xml results.xml || status=$?
passed=$(grep -o 'passed="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
echo "${passed:-0} passed, ${failed:-0} failed"
exit $status
