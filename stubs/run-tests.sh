#!/usr/bin/env bash
# The test command: starts the stand-in servers, runs the tests in their environment, stops them
# and exits with the tests' result.
cd "$(dirname "$0")/.."
source stubs/Servers/start.sh
dotnet test ZALVOVEX.slnx "$@"
resultado=$?
stubs/Servers/stop.sh
exit $resultado
