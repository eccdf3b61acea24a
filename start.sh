#!/bin/bash
# Starts the stand-ins (database, mirror; Xvfb when there is no display), builds the program and
# starts it with a screen: ./start.sh [models|style|speckey|implementation|ability]
set -e
cd "$(dirname "$0")"
. stubs/services.sh
dotnet build 001_BelbeVex/BelbeVex.csproj -nologo -v q
cd 001_BelbeVex/bin/Debug/net48
exec mono BelbeVex.exe "$@"
