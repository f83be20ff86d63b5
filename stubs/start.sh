#!/usr/bin/env bash
# Starts the app on the stand-in for the phone platform (stubs/Host); commands come from standard input.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build -v q -nologo stubs/Host >&2
exec dotnet stubs/Host/bin/Debug/net10.0/Host.dll
