#!/usr/bin/env bash
# Starts (or stops) every stand-in service of stubs/: each folder's service.sh is called with the
# same argument, "start" or "stop". Services listen on 127.0.0.1 only.
set -euo pipefail
cd "$(dirname "$0")"
for s in */service.sh; do
    [ -f "$s" ] || continue
    bash "$s" "${1:-start}"
done
