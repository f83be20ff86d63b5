#!/usr/bin/env bash
# Starts the stand-in servers and the app on the stand-in for the phone platform (stubs/Host);
# commands come from standard input.
set -euo pipefail
cd "$(dirname "$0")/.."
source stubs/Servers/start.sh
dotnet build -v q -nologo -clp:NoSummary stubs/Host >&2
exec dotnet stubs/Host/bin/Debug/net10.0/Host.dll
