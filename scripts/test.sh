#!/usr/bin/env bash
# README command 1: installs what is missing (Debian's mono-complete, xvfb), builds every project
# and runs all tests under Xvfb. Its last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
. scripts/env.sh
dotnet build Cyrivik.Dropbox.sln -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
install_ngen_standin
out="$WORK/test-output.txt"
# Mono's file dialogs keep their settings in $HOME: the tests get a home of their own.
export DOTNET_CLI_HOME="${DOTNET_CLI_HOME:-$HOME}" NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}" HOME="$WORK/home"
mkdir -p "$HOME"
xvfb-run -a -s "-screen 0 1280x800x24" dotnet test tests/Cyrivik.Dropbox.Tests --no-build -nologo 2>&1 | tee "$out"
passed=$(grep -oE 'Passed: +[0-9]+' "$out" | grep -oE '[0-9]+' | tail -1)
failed=$(grep -oE 'Failed: +[0-9]+' "$out" | grep -oE '[0-9]+' | tail -1)
passed=${passed:-0}; failed=${failed:-0}
[ "$passed" -eq 0 ] && [ "$failed" -eq 0 ] && failed=1
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
