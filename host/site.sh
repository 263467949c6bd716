#!/usr/bin/env bash
# Starts the WakeMeUp site on http://127.0.0.1:8080/ with the SQL Server stand-in on 127.0.0.1:14330,
# the ports that its Web.config names; the database is kept in $DB (default /tmp/wakemeup.db).
# Build first (dotnet build WakeMeUp.sln). Runs until stopped (Ctrl+C or SIGTERM).
set -eu
here=$(cd "$(dirname "$0")/.." && pwd)
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM
dotnet "$here/stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll" 14330 "${DB:-/tmp/wakemeup.db}" \
    "$here/WakeMeUp/conexaoBD/WakeMeUp.sql" &
pids+=($!)
"$here/host/serve.sh" "$here/WakeMeUp" 8080 &
pids+=($!)
wait -n
