#!/bin/bash
# Starts the stand-in for the credit-card terminal (EDC, edc.py) in the background: a pseudo-terminal linked at
# $ZVT_EDC_DIR/ttyedc (/tmp/zvt-edc/ttyedc, the path to give as edcport in config.dat) with the terminal on its other end;
# the card it approves with is $ZVT_EDC_DIR/card. Returns at once when it already runs, else once the link is there.
# "start.sh stop" stops it (the link goes with it), so that the port is missing as an unplugged terminal's is.
DIR="${ZVT_EDC_DIR:-/tmp/zvt-edc}"
PID="$DIR/edc.pid"
running() { [ -f "$PID" ] && kill -0 "$(cat "$PID")" 2>/dev/null; }
if [ "$1" = stop ]; then
  running && kill "$(cat "$PID")"
  for i in $(seq 1 50); do running || break; sleep 0.1; done
  rm -f "$PID" "$DIR/ttyedc"
  exit 0
fi
running && [ -e "$DIR/ttyedc" ] && exit 0
mkdir -p "$DIR"
nohup python3 "$(dirname "$0")/edc.py" "$DIR" >"$DIR/edc.out" 2>&1 </dev/null &
echo $! >"$PID"
for i in $(seq 1 50); do [ -e "$DIR/ttyedc" ] && exit 0; sleep 0.1; done
echo "EDC stand-in did not make $DIR/ttyedc (see $DIR/edc.out)" >&2
exit 1
