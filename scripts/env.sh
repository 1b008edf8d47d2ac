#!/usr/bin/env bash
# Shared by the scripts: installs Mono and Xvfb when absent and keeps the run's per-user files
# (settings, watch and shortcut files, desktop, Mono registry, stand-in logs) in one temp folder.
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi
export WORK="${WORK:-$(mktemp -d)}"
export MONO_IOMAP=all
export XDG_CONFIG_HOME="$WORK/config" XDG_DATA_HOME="$WORK/data" XDG_DESKTOP_DIR="$WORK/desktop" MONO_REGISTRY_PATH="$WORK/registry"
export NGEN_STANDIN_LOG="$WORK/ngen.log" BROWSER_STANDIN_LOG="$WORK/browser.log"
mkdir -p "$XDG_CONFIG_HOME" "$XDG_DATA_HOME" "$XDG_DESKTOP_DIR" "$MONO_REGISTRY_PATH"

# ngen is a Windows tool: the custom action looks for it in the runtime folder.
install_ngen_standin() {
  cp stubs/ngen/bin/Debug/net48/ngen.exe "$(dirname "$(command -v mono)")/../lib/mono/4.5/ngen.exe"
}

# The release link opens the browser command registered for htmlfile: the stand-in records it.
register_browser_standin() {
  local d="$MONO_REGISTRY_PATH/ClassesRoot/htmlfile/shell/open/command"
  mkdir -p "$d"
  printf '<values>\n<value name=""\ntype="string">&quot;%s&quot; &quot;%%1&quot;</value>\n</values>\n' "$PWD/stubs/browser/record-url.sh" > "$d/values.xml"
}
