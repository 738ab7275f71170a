#!/usr/bin/env bash
# Starts (or stops) every stand-in service of stubs/: each folder's service.sh is called with the
# same argument, "start" or "stop". Services listen on 127.0.0.1 only. "start" also makes the
# desktop folder that Mono reports: Windows always has one, and FileData keeps the standalone-mode
# macros of a layout that was never saved there.
set -euo pipefail
cd "$(dirname "$0")"
for s in */service.sh; do
    [ -f "$s" ] || continue
    bash "$s" "${1:-start}"
done
if [ "${1:-start}" = start ]; then
    mkdir -p "$(csharp -e 'print(System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory));')"
fi
