#!/bin/bash
# Starts the stand-in for the vendor's web hosts (server.py: update site, ServerIP look-up files, IP look-ups) in the background
# on http://127.0.0.1:$ZVT_WEB_PORT/ (8080) serving $ZVT_WEB_ROOT (/tmp/zvt-web); returns at once when the port already answers, else once it answers.
ROOT="${ZVT_WEB_ROOT:-/tmp/zvt-web}"
PORT="${ZVT_WEB_PORT:-8080}"
answers() { python3 -c "import socket,sys; socket.create_connection(('127.0.0.1',$PORT),1)" 2>/dev/null; }
answers && exit 0
mkdir -p "$ROOT"
nohup python3 "$(dirname "$0")/server.py" "$ROOT" "$PORT" >/tmp/zvt-web-$PORT.log 2>&1 </dev/null &
for i in $(seq 1 50); do answers && exit 0; sleep 0.1; done
echo "web stand-in did not answer on port $PORT (see /tmp/zvt-web-$PORT.log)" >&2
exit 1
