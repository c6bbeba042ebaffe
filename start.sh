#!/usr/bin/env bash
# Starts the AccountServer stand-in, then the program (building both first).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/Alnelin.Main.csproj -nologo -v q
dotnet build stubs/AccountServer/AccountServer.csproj -nologo -v q
mono stubs/AccountServer/bin/Debug/net48/AccountServer.exe &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
sleep 1
cd src/bin/Debug
MONO_IOMAP=all mono Alnelin.Main.exe
