#!/usr/bin/env bash
# Runs the example of the library calls that the program's windows don't reach.
set -uo pipefail
cd "$(dirname "$0")/.."
. scripts/env.sh
dotnet build examples/LibraryExample -nologo -v q -clp:ErrorsOnly || exit 1
xvfb-run -a -s "-screen 0 1280x800x24" mono examples/LibraryExample/bin/Debug/net48/LibraryExample.exe
