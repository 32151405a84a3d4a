#!/bin/sh
# Stand-in for the web browser that FileDependencyApp starts: fetches the address (its last
# argument) as opening it in a browser would, and says what came back.
for url; do :; done
echo "browser: GET $url -> $(curl -s -o /dev/null -w '%{http_code}' "$url")"
