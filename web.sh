#!/usr/bin/env bash
# Starts/stops the CYDAREL.OA web site on 127.0.0.1: PostgreSQL (db/pg.sh), mono-fastcgi-server4 and nginx.
#   bash web.sh start    build 004, copy the dlls into web/bin, (re)start the fastcgi server, start nginx
#   bash web.sh stop     end the fastcgi server and nginx this script started (by their pid files)
# Port: CYDAREL_WEB_PORT (default 8088). Run files and logs: CYDAREL_WEB_RUN (default /tmp/cydarel-web-<port>).
# CYDAREL_WEB_NOBUILD=1 starts with the dlls already in web/bin; CYDAREL_WEB_NODB=1 leaves PostgreSQL alone;
# CYDAREL_WEB_ROOT serves another copy of web/.
set -uo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
PORT=${CYDAREL_WEB_PORT:-8088}
RUN=${CYDAREL_WEB_RUN:-/tmp/cydarel-web-$PORT}
WEB=${CYDAREL_WEB_ROOT:-$ROOT/web}
export MONO_IOMAP=all

# kill_pid FILE PATTERN: ends the process named in FILE if it is still the one we started
kill_pid() {
  local pid
  pid=$(cat "$1" 2>/dev/null) || return 0
  if [ -n "$pid" ] && grep -q "$2" "/proc/$pid/cmdline" 2>/dev/null; then
    kill "$pid"
    for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  fi
  rm -f "$1"
}

running() { local pid; pid=$(cat "$1" 2>/dev/null) && grep -q "$2" "/proc/$pid/cmdline" 2>/dev/null; }

deploy() {
  [ -n "${CYDAREL_WEB_NOBUILD:-}" ] && return 0
  dotnet build "$ROOT/CYDAREL.OA.Library/CYDAREL.OA.Library.csproj" -nologo -v q || return 1
  dotnet build "$ROOT/stubs/Npgsql.EF4/Npgsql.EF4.csproj" -nologo -v q || return 1
  mkdir -p "$WEB/bin"
  cp -f "$ROOT"/CYDAREL.OA.Library/bin/Debug/net48/*.dll "$WEB/bin/" || return 1
  cp -n "$ROOT"/stubs/Npgsql.EF4/bin/Debug/net48/*.dll "$WEB/bin/"
}

start_fastcgi() {
  kill_pid "$RUN/fastcgi.pid" fastcgi-mono-server4
  rm -f "$RUN/fastcgi.sock"
  mkdir -p "$RUN/tmp"
  # own TMPDIR: Mono compiles the site under $TMPDIR/<user>-temp-aspnet-0, which two servers must not share
  (cd "$WEB" && TMPDIR="$RUN/tmp" exec setsid fastcgi-mono-server4 --applications=/:"$WEB" --socket=unix:"$RUN/fastcgi.sock" \
    --printlog --loglevels=Standard >"$RUN/fastcgi.log" 2>&1 </dev/null) &
  echo $! >"$RUN/fastcgi.pid"
  for _ in $(seq 100); do [ -S "$RUN/fastcgi.sock" ] && break; sleep 0.1; done
  chmod 666 "$RUN/fastcgi.sock" 2>/dev/null
}

start_nginx() {
  running "$RUN/nginx.pid" nginx && return 0
  mkdir -p "$RUN/tmp"
  cat >"$RUN/nginx.conf" <<EOF
daemon off;
worker_processes 1;
pid $RUN/nginx-own.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  include /etc/nginx/mime.types;
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/tmp/body;
  fastcgi_temp_path $RUN/tmp/fastcgi;
  proxy_temp_path $RUN/tmp/proxy;
  scgi_temp_path $RUN/tmp/scgi;
  uwsgi_temp_path $RUN/tmp/uwsgi;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:$PORT;
    root $WEB;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass unix:$RUN/fastcgi.sock;
    }
  }
}
EOF
  (exec setsid nginx -c "$RUN/nginx.conf" -p "$RUN" >>"$RUN/nginx-error.log" 2>&1 </dev/null) &
  echo $! >"$RUN/nginx.pid"
}

case "${1:-}" in
  start)
    mkdir -p "$RUN" /tmp/cydarel-oa-mail   # the pickup directory of web.config's mailSettings
    [ -z "${CYDAREL_WEB_NODB:-}" ] && { bash "$ROOT/db/pg.sh" start || exit 1; }
    deploy || exit 1
    start_fastcgi
    start_nginx
    sleep 0.5
    running "$RUN/nginx.pid" nginx || { cat "$RUN/nginx-error.log"; exit 1; }
    echo "CYDAREL.OA serves http://127.0.0.1:$PORT/Main/Login (logs in $RUN)"
    ;;
  stop)
    kill_pid "$RUN/nginx.pid" nginx
    kill_pid "$RUN/fastcgi.pid" fastcgi-mono-server4
    echo "stopped"
    ;;
  *) echo "usage: bash web.sh start|stop" >&2; exit 2 ;;
esac
