#!/usr/bin/env bash
# Starts the web application on http://127.0.0.1:8080/: the SQL Server stand-in (stubs/SqlServer, port 14330),
# fastcgi-mono-server4 (port 9000) serving this folder, and nginx in front. `start.sh stop` stops them.
# Build first with `bash .ci/test` (or dotnet build 001_bravator/bravator.csproj).
# Logs and the nginx pid go to $TMPDIR (else /tmp); stop touches only what this checkout started.
here=$(cd "$(dirname "$0")" && pwd)
tmp=${TMPDIR:-/tmp}
export MONO_IOMAP=all
nginx_run() { nginx -p "$here/" -c nginx.conf -g "pid $tmp/bravator-nginx.pid; error_log $tmp/bravator-nginx.error.log;" "$@"; }
stop() {
  [ -f "$tmp/bravator-nginx.pid" ] && nginx_run -s stop 2>/dev/null
  pkill -f "fastcgi-mono-server4.exe.*$here" 2>/dev/null
  pkill -f "SqlServer.dll 14330 $here/" 2>/dev/null
  sleep 1
}
stop
[ "$1" = stop ] && exit 0
# The report folders the report browser lists when no other is set (Reporting/Reports, System, Customer Portal).
mkdir -p "$here/Reporting/Reports" "$here/Reporting/System" "$here/Reporting/Customer Portal"
stand_in="$here/../stubs/SqlServer/bin/SqlServer.dll"
if [ -f "$stand_in" ]; then
  nohup dotnet "$stand_in" 14330 "$here/App_Data/schema.sql" > "$tmp/bravator-sqlserver.log" 2>&1 &
fi
nohup fastcgi-mono-server4 /applications=/:"$here" /socket=tcp:127.0.0.1:9000 /printlog=true > "$tmp/bravator-fastcgi.log" 2>&1 &
nginx_run
echo "bravator: http://127.0.0.1:8080/ (logs in $tmp/bravator-*.log)"
