#!/bin/sh
# Serves the site with mono-fastcgi-server4 behind nginx on port 80 of localhost, at the virtual
# path that src/FilterResults.cs uses for its categories (everything before "/Cookbook/").
#   serve.sh start | stop
set -e
site=$(cd "$(dirname "$0")" && pwd)
run=${TMPDIR:-/tmp}/ultimatesearchvb-site
vpath=$(grep -o 'http://localhost/[^"]*/Cookbook/' "$site/src/FilterResults.cs" | head -n 1 | sed -e 's|^http://localhost||' -e 's|/Cookbook/$||')

stop() {
    [ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
    [ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null || true
    rm -f "$run/nginx.pid" "$run/fastcgi.pid"
}

case "$1" in
start)
    stop
    mkdir -p "$run"
    cat > "$run/nginx.conf" <<CONF
user root;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { }
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run;
    server {
        listen 80;
        server_name localhost;
        location $vpath/ {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
CONF
    rm -f "$run/fastcgi.sock"
    MONO_IOMAP=all fastcgi-mono-server4 --applications="$vpath:$site" --socket="unix:$run/fastcgi.sock" \
        --logfile="$run/fastcgi.log" --printlog > "$run/fastcgi.out" 2>&1 &
    echo $! > "$run/fastcgi.pid"
    nginx -c "$run/nginx.conf"
    # The first request compiles the pages; wait until the site answers.
    for i in $(seq 1 60); do
        if curl -s -o /dev/null -f "http://localhost$vpath/DefaultSearch.aspx"; then
            echo "Site: http://localhost$vpath"
            exit 0
        fi
        sleep 2
    done
    echo "The site did not answer; see $run" >&2
    exit 1
    ;;
stop)
    stop
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
