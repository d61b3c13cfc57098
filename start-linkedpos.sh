#!/bin/sh
# Starts LinkedPOS (back office) under Mono from the build output bin/.
# The database is bin/LinkedPOS.db (SQLite); it is created on the first start.
# Without a display the program runs in a virtual X server (Xvfb).
cd "$(dirname "$0")/bin" || exit 1
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    exec mono LinkedPOS.exe "$@"
fi
exec xvfb-run -a mono LinkedPOS.exe "$@"
