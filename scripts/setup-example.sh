#!/usr/bin/env bash
# README command 3: runs the setup custom action through the short example that plays the
# installer's part (Mono's installutil can't host it): Install, Commit, Uninstall, Rollback.
set -uo pipefail
cd "$(dirname "$0")/.."
. scripts/env.sh
dotnet build examples/SetupExample -nologo -v q -clp:ErrorsOnly && dotnet build stubs/ngen -nologo -v q -clp:ErrorsOnly || exit 1
install_ngen_standin
(cd "$WORK" && mono "$OLDPWD/examples/SetupExample/bin/Debug/net48/SetupExample.exe")
