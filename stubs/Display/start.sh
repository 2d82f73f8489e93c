#!/bin/bash
# Starts the stand-in for the customer display (display.py) in the background: a pseudo-terminal linked at
# $ZVT_DISPLAY_DIR/ttydisplay (/tmp/zvt-display/ttydisplay, the path to give as customerdisplayport in config.dat) with a reader on
# its other end that logs what the program writes to $ZVT_DISPLAY_DIR/display.log. Returns at once when it already runs, else once
# the link is there. "start.sh stop" stops it (the link goes with it).
DIR="${ZVT_DISPLAY_DIR:-/tmp/zvt-display}"
PID="$DIR/display.pid"
running() { [ -f "$PID" ] && kill -0 "$(cat "$PID")" 2>/dev/null; }
if [ "$1" = stop ]; then
  running && kill "$(cat "$PID")"
  for i in $(seq 1 50); do running || break; sleep 0.1; done
  rm -f "$PID" "$DIR/ttydisplay"
  exit 0
fi
running && [ -e "$DIR/ttydisplay" ] && exit 0
mkdir -p "$DIR"
nohup python3 "$(dirname "$0")/display.py" "$DIR" >"$DIR/display.out" 2>&1 </dev/null &
echo $! >"$PID"
for i in $(seq 1 50); do [ -e "$DIR/ttydisplay" ] && exit 0; sleep 0.1; done
echo "Display stand-in did not make $DIR/ttydisplay (see $DIR/display.out)" >&2
exit 1
