#!/usr/bin/env bash
# Builds everything (LayoutDesigner2.exe, the tests and the stand-ins of stubs/), starts the
# stand-in services and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/LayoutDesigner2.Tests -nologo -v q
bash stubs/services.sh start
# Mono's file dialogs remember their last folder in ~/.mono/mwf_config; a folder that no longer
# exists leaves the dialogs that the tests drive unable to save, so each run starts without it.
rm -f "$HOME/.mono/mwf_config"
log=$(mktemp)
status=0
timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/LayoutDesigner2.Tests --no-build -nologo | tee "$log" || status=$?
# The summary in the plain form: "N passed, N failed".
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/tests: \2 passed, \1 failed/p' "$log"
rm -f "$log"
exit $status
