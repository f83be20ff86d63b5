#!/usr/bin/env bash
# Stops the stand-in servers that start.sh started, and waits until they are gone.
pid="$(dirname "$0")/servers.pid"
if [ -f "$pid" ]; then
    kill "$(cat "$pid")" 2>/dev/null
    while kill -0 "$(cat "$pid")" 2>/dev/null; do sleep 0.2; done
    rm -f "$pid"
fi
