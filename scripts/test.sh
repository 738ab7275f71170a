#!/usr/bin/env bash
# Builds everything (LayoutDesigner2.exe, the tests and the stand-ins of stubs/), starts the
# stand-in services and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/LayoutDesigner2.Tests -nologo -v q
bash stubs/services.sh start
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/LayoutDesigner2.Tests --no-build -nologo
