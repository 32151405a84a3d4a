#!/bin/sh
# Starts FileDependencyApp under Mono in a virtual display (xvfb-run), with the browser stand-in
# stubs/browser.sh where Mono looks for the browser that Form1 names: the quoted Internet Explorer
# path becomes an executable named '""C:/Program', looked up on PATH.
set -e
app=$(cd "$(dirname "$0")" && pwd)
browser=${TMPDIR:-/tmp}/filedependencyapp-browser
rm -rf "$browser"
mkdir -p "$browser/\"\"C:"
ln -s "$app/../stubs/browser.sh" "$browser/\"\"C:/Program"
cd "$app/bin"
PATH="$browser:$PATH" xvfb-run -a mono FileDependencyApp.exe
