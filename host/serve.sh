#!/usr/bin/env bash
# Serves an ASP.NET folder (pages, Web.config, bin/) on 127.0.0.1:PORT with Mono's FastCGI server
# (on 127.0.0.1:FASTCGI_PORT, PORT + 1000 by default) behind nginx. Runs until stopped (Ctrl+C or SIGTERM).
# Usage: host/serve.sh ROOT PORT [FASTCGI_PORT]
set -eu
root=$(cd "$1" && pwd)
port=$2
fastcgi_port=${3:-$((port + 1000))}
run=$(mktemp -d)
chmod 755 "$run"  # nginx workers may run as another user
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:"$fastcgi_port" > "$run/fastcgi.log" 2>&1 &
pids+=($!)
sed -e "s|@PORT@|$port|g" -e "s|@FASTCGI_PORT@|$fastcgi_port|g" -e "s|@ROOT@|$root|g" -e "s|@RUN@|$run|g" \
    "$(dirname "$0")/nginx.conf" > "$run/nginx.conf"
nginx -c "$run/nginx.conf" &
pids+=($!)
echo "serving $root on http://127.0.0.1:$port/"
wait -n
