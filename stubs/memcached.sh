#!/usr/bin/env bash
# Debian's memcached for the memcached stand-ins (stubs/BeIT.MemCached, stubs/Enyim.Caching), on 127.0.0.1 only:
#   - plain, text and binary protocol, port 11311 (CYDAREL_MC_PORT): for BeIT (config section beitmemcached);
#   - with SASL (binary protocol only), port 11211, the port 004 MemcachedContainer.cs (OCSMemCached) fixes: for Enyim,
#     user CYDAREL_MC_USER / password CYDAREL_MC_PASSWORD (default cydarel / cydarel), as OCS.UserName / OCS.Password.
#   stubs/memcached.sh start|stop      (start is idempotent; stop ends only the processes this script started)
# CYDAREL_MC_DIR (default /tmp/cydarel-memcached) keeps the pid files, logs and the SASL password database.
set -euo pipefail
DIR=${CYDAREL_MC_DIR:-/tmp/cydarel-memcached}
PORT=${CYDAREL_MC_PORT:-11311}
SASL_PORT=11211
USER_NAME=${CYDAREL_MC_USER:-cydarel}
PASSWORD=${CYDAREL_MC_PASSWORD:-cydarel}
RUN_AS=$(id -u memcache >/dev/null 2>&1 && echo memcache || echo nobody)
running() { [ -s "$DIR/$1.pid" ] && kill -0 "$(cat "$DIR/$1.pid")" 2>/dev/null; }
# start NAME PORT [memcached options...]; memcached needs -u when started as root
start() {
  local name=$1 port=$2; shift 2
  running "$name" && return 0
  nohup memcached -l 127.0.0.1 -p "$port" -U 0 -m 64 -u "$RUN_AS" "$@" >"$DIR/$name.log" 2>&1 &
  echo $! >"$DIR/$name.pid"
  for _ in $(seq 50); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then running "$name" && return 0; fi
    running "$name" || break
    sleep 0.1
  done
  echo "memcached ($name) did not start on 127.0.0.1:$port (port taken?), see $DIR/$name.log" >&2; return 1
}
case "${1:-}" in
  start)
    mkdir -p "$DIR"; chmod 755 "$DIR"
    start plain "$PORT"
    if ! command -v saslpasswd2 >/dev/null; then
      apt-get install -y -q sasl2-bin >/dev/null   # saslpasswd2 writes memcached's SASL password database
    fi
    if ! running sasl; then
      rm -f "$DIR/sasldb2"
      printf '%s' "$PASSWORD" | saslpasswd2 -p -a memcached -c -f "$DIR/sasldb2" "$USER_NAME"
      chmod 644 "$DIR/sasldb2"
      printf 'mech_list: plain\nsasldb_path: %s\n' "$DIR/sasldb2" >"$DIR/memcached.conf"
      SASL_CONF_PATH=$DIR start sasl "$SASL_PORT" -S
    fi
    ;;
  stop)
    for name in plain sasl; do
      if running "$name"; then kill "$(cat "$DIR/$name.pid")"; fi
      rm -f "$DIR/$name.pid"
    done
    ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
