#!/usr/bin/env bash
# Throwaway PostgreSQL 15 cluster for CYDAREL.OA on 127.0.0.1 (database gwoa, user postgres, trust auth).
#   db/pg.sh start   create the cluster and the database when new (loading schema.sql and seed.sql), start it
#   db/pg.sh stop    stop the cluster
#   db/pg.sh reset   drop the database and load it again
# CYDAREL_PG_DIR (default /tmp/cydarel-pg) and CYDAREL_PG_PORT (default 55432) override the place and port.
set -euo pipefail
cd "$(dirname "$0")"
BIN=/usr/lib/postgresql/15/bin
DIR=${CYDAREL_PG_DIR:-/tmp/cydarel-pg}
PORT=${CYDAREL_PG_PORT:-55432}
psql() { "$BIN/psql" -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PORT" -U postgres "$@"; }
# initdb and pg_ctl refuse to run as root
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
load() {
  psql -d postgres -c "create database gwoa"
  if ! psql -d gwoa -1 -f schema.sql >/dev/null || ! psql -d gwoa -1 -f seed.sql >/dev/null; then
    psql -d postgres -c "drop database gwoa"; exit 1
  fi
}
case "${1:-}" in
  start)
    if [ ! -s "$DIR/PG_VERSION" ]; then
      mkdir -p "$DIR"
      if [ "$(id -u)" = 0 ]; then chown postgres: "$DIR"; fi
      as_pg "$BIN/initdb" -D "$DIR" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >/dev/null
    fi
    if ! as_pg "$BIN/pg_ctl" -D "$DIR" status >/dev/null 2>&1; then
      as_pg "$BIN/pg_ctl" -D "$DIR" -o "-k $DIR -p $PORT -h 127.0.0.1" -l "$DIR/server.log" -w start >/dev/null
    fi
    if [ -z "$(psql -d postgres -tAc "select 1 from pg_database where datname = 'gwoa'")" ]; then load; fi ;;
  stop)
    if [ -s "$DIR/PG_VERSION" ]; then as_pg "$BIN/pg_ctl" -D "$DIR" -m fast -w stop >/dev/null || true; fi ;;
  reset)
    psql -d postgres -c "drop database if exists gwoa with (force)"
    load ;;
  *) echo "usage: $0 start|stop|reset" >&2; exit 2 ;;
esac
