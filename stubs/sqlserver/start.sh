#!/bin/sh
# Starts the stand-in for Microsoft SQL Server (a TDS server translating to PostgreSQL).
# Installs nothing: needs postgresql and python3-psycopg2 already installed.
# - starts the PostgreSQL cluster if it is down
# - creates role inventpak (password inventpak) and database inventpak if missing
# - starts tds_server.py on 127.0.0.1:$TDS_PORT (default 1433) unless the port already listens;
#   log in ${TDS_LOG:-/tmp/tds_server.log}
# - loads db/schema.sql through the stand-in's translator when the database is new
# `start.sh --reload` drops the database first, so db/schema.sql is loaded afresh.
# Run as root (uses su postgres) or as the postgres user.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
PORT=${TDS_PORT:-1433}
LOG=${TDS_LOG:-/tmp/tds_server.log}
SCHEMA=${SCHEMA:-$ROOT/db/schema.sql}
PY=/usr/bin/python3   # Debian's, which has python3-psycopg2

pgsu() { if [ "$(id -un)" = postgres ]; then "$@"; else su postgres -s /bin/sh -c "$*"; fi; }
listening() { $PY -c "import socket,sys; s=socket.socket(); s.settimeout(1); sys.exit(s.connect_ex(('127.0.0.1', int(sys.argv[1]))))" "$1"; }

if ! listening 5432; then
  VER=$(ls /etc/postgresql 2>/dev/null | sort -n | tail -1)
  if [ -n "$VER" ]; then pg_ctlcluster "$VER" main start || service postgresql start; else service postgresql start; fi
  i=0; until listening 5432; do i=$((i+1)); [ $i -gt 60 ] && { echo "PostgreSQL did not start" >&2; exit 1; }; sleep 0.5; done
fi

pgsu "psql -qtAc \"SELECT 1 FROM pg_roles WHERE rolname='inventpak'\"" | grep -q 1 ||
  pgsu "psql -qc \"CREATE ROLE inventpak LOGIN PASSWORD 'inventpak'\""
NEW=0
[ "$1" = --reload ] && pgsu "psql -qc \"DROP DATABASE IF EXISTS inventpak WITH (FORCE)\""
if ! pgsu "psql -qtAc \"SELECT 1 FROM pg_database WHERE datname='inventpak'\"" | grep -q 1; then
  pgsu "psql -qc \"CREATE DATABASE inventpak OWNER inventpak\""
  NEW=1
fi

if ! listening "$PORT"; then
  setsid nohup $PY "$HERE/tds_server.py" --port "$PORT" >>"$LOG" 2>&1 &
  i=0; until listening "$PORT"; do i=$((i+1)); [ $i -gt 60 ] && { echo "stand-in did not start, see $LOG" >&2; exit 1; }; sleep 0.5; done
fi

if [ "$NEW" = 1 ] && [ -f "$SCHEMA" ]; then
  if ! $PY "$HERE/tds_server.py" --load "$SCHEMA"; then
    # leave no half-loaded database behind, so the next start tries again
    pgsu "psql -qc \"DROP DATABASE inventpak WITH (FORCE)\""
    exit 1
  fi
fi
echo "SQL Server stand-in on 127.0.0.1:$PORT (log $LOG)"
