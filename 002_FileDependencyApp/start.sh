#!/bin/sh
# Starts FileDependencyApp under Mono in a virtual display (xvfb-run), with the browser stand-in
# stubs/browser.sh where Mono looks for the browser that Form1 names: the quoted Internet Explorer
# path becomes an executable named '""C:/Program', looked up on PATH. Xvfb runs with -noreset: Mono
# opens and closes a first display connection before the one the form keeps, and a server reset
# between the two drops the second.
set -e
app=$(cd "$(dirname "$0")" && pwd)
browser=${TMPDIR:-/tmp}/filedependencyapp-browser
rm -rf "$browser"
mkdir -p "$browser/\"\"C:"
ln -s "$app/../stubs/browser.sh" "$browser/\"\"C:/Program"
cd "$app/bin"
PATH="$browser:$PATH" xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono FileDependencyApp.exe
