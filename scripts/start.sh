#!/usr/bin/env bash
# README command 2: builds and starts the program under Xvfb on the sample store (users
# demo/demo, guest/guest, nopersonal/nopersonal). DISPLAY set: it uses that display instead.
set -uo pipefail
cd "$(dirname "$0")/.."
. scripts/env.sh
dotnet build Cyrivik.Dropbox/Cyrivik.Dropbox.csproj -nologo -v q -clp:ErrorsOnly || exit 1
register_browser_standin
exe=Cyrivik.Dropbox/bin/Debug/net48/Cyrivik.Dropbox.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe" "$@"; fi
exec xvfb-run -a -s "-screen 0 1280x800x24" mono "$exe" "$@"
