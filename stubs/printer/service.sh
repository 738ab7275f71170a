#!/usr/bin/env bash
# Stand-in for the printer and its Windows print queue: starts (or stops) cupsd (the printer
# registry Mono's PrinterSettings and libwinspool_shim.so read), the raw CUPS queue VELNERIX_LP1
# -> socket://127.0.0.1:$PRINTER_STANDIN_PORT, and printer.py listening there.
# Usage: service.sh start|stop. Idempotent. State, job captures and the status byte are in
# $PRINTER_STANDIN_DIR (default /tmp/printer-standin): jobs/NNNNNN.bin, status, *.pid, *.log.
set -euo pipefail
cd "$(dirname "$0")"
DIR="${PRINTER_STANDIN_DIR:-/tmp/printer-standin}"
PORT="${PRINTER_STANDIN_PORT:-9100}"
QUEUE=VELNERIX_LP1
mkdir -p "$DIR/jobs"

alive() { # pidfile, expected command word
    local pid
    pid=$(cat "$1" 2>/dev/null) || return 1
    [ -n "$pid" ] && tr '\0' ' ' < "/proc/$pid/cmdline" 2>/dev/null | grep -q -- "$2"
}
cups_up() { lpstat -r 2>/dev/null | grep -q 'scheduler is running'; }
stop_pid() { # pidfile, expected command word
    if alive "$1" "$2"; then
        local pid; pid=$(cat "$1")
        kill "$pid"
        for _ in $(seq 100); do [ -e "/proc/$pid" ] || break; sleep 0.05; done
    fi
    rm -f "$1"
}

case "${1:-start}" in
start)
    if ! cups_up; then
        setsid cupsd -f < /dev/null >> "$DIR/cupsd.log" 2>&1 &
        echo $! > "$DIR/cupsd.pid"
        for _ in $(seq 200); do cups_up && break; sleep 0.05; done
        cups_up || { echo "printer/service.sh: cupsd did not start (see $DIR/cupsd.log)" >&2; exit 1; }
    fi
    lpadmin -p "$QUEUE" -E -v "socket://127.0.0.1:$PORT"
    if ! alive "$DIR/printer.pid" printer.py; then
        setsid python3 "$PWD/printer.py" "$PORT" "$DIR" < /dev/null > "$DIR/printer.log" 2>&1 &
        echo $! > "$DIR/printer.pid"
        for _ in $(seq 200); do grep -q listening "$DIR/printer.log" && break; sleep 0.05; done
        grep -q listening "$DIR/printer.log" || { echo "printer/service.sh: printer.py did not start (see $DIR/printer.log)" >&2; exit 1; }
    fi
    ;;
stop)
    stop_pid "$DIR/printer.pid" printer.py
    stop_pid "$DIR/cupsd.pid" cupsd
    ;;
*)
    echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
