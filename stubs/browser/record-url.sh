#!/bin/sh
# Stand-in browser: records each address it is given, one a line, in the file named by
# BROWSER_STANDIN_LOG (default: browser-standin.log in the current folder), and exits 0.
echo "$1" >> "${BROWSER_STANDIN_LOG:-browser-standin.log}"
