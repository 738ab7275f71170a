#!/usr/bin/env bash
# Starts LayoutDesigner2 under Mono: builds what is missing (the exe and the stand-ins of stubs/),
# starts the stand-in services, and runs the program (under Xvfb when there is no display).
# Arguments are passed on: a .sop file to open, or ENGLISH / JAPANESE.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
exe="$root/bin/Debug/net48/LayoutDesigner2.exe"
args=()
for a in "$@"; do
    if [ -f "$a" ]; then args+=("$(cd "$(dirname "$a")" && pwd)/$(basename "$a")"); else args+=("$a"); fi
done
[ -f "$exe" ] || dotnet build "$root/LayoutDesigner2.csproj" -nologo -v q
bash "$root/stubs/services.sh" start
export MONO_IOMAP=all
cd "$(dirname "$exe")"
if [ -n "${DISPLAY:-}" ]; then
    exec mono LayoutDesigner2.exe "${args[@]}"
else
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono LayoutDesigner2.exe "${args[@]}"
fi
