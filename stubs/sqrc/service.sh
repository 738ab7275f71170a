#!/usr/bin/env bash
# Starts or stops the SQRC web-service stand-in (server.py) on 127.0.0.1:18780, the address the
# shipped layout2.ini points at. Idempotent; the pid is kept in sqrc.pid beside this script.
set -eu
cd "$(dirname "$0")"
PORT=18780
PID=sqrc.pid
running() { [ -f $PID ] && kill -0 "$(cat $PID)" 2>/dev/null; }
case "${1:-start}" in
start)
    running && exit 0
    nohup python3 server.py $PORT >/dev/null 2>&1 &
    echo $! > $PID
    for i in $(seq 50); do
        python3 -c "import socket;socket.create_connection(('127.0.0.1',$PORT),0.2)" 2>/dev/null && exit 0
        sleep 0.1
    done
    echo "sqrc stand-in did not start" >&2; exit 1 ;;
stop)
    running && kill "$(cat $PID)"
    rm -f $PID ;;
*) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
