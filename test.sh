#!/bin/bash
# Installs what is missing, starts the stand-ins, builds everything and runs every test.
set -e
cd "$(dirname "$0")"
. stubs/services.sh
dotnet build BelbeVex.slnx -nologo -v q
cd tests/bin/Debug/net48
mono xunit.console.exe Tests.dll -noshadow
