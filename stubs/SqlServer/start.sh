#!/bin/bash
# Stand-in for Microsoft SQL Server: starts (and on first use creates) its PostgreSQL cluster in /tmp/zvt-sqlserver,
# builds the stand-in if needed and starts it on 127.0.0.1:1433 (SQL Browser on UDP 1434). Returns once 1433 answers.
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
DIR=/tmp/zvt-sqlserver
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)   # Debian's postgresql (15 or newer)
PGPORT=54329
answers() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }
answers && exit 0

mkdir -p "$DIR"
exec 9>"$DIR/start.lock"; flock 9    # one start at a time
answers && exit 0
# PostgreSQL runs as the postgres user when started by root, else as the caller
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if [ ! -f "$DIR/pgdata/PG_VERSION" ]; then
  if [ "$(id -u)" = 0 ]; then install -d -o postgres -g postgres "$DIR/pgdata"; else mkdir -p "$DIR/pgdata"; fi
  as_pg "$PGBIN/initdb" -D "$DIR/pgdata" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 --locale-provider=icu --icu-locale=th-TH >"$DIR/initdb.log"
fi
[ "$(id -u)" = 0 ] && chown postgres "$DIR"
if ! as_pg "$PGBIN/pg_ctl" -D "$DIR/pgdata" status >/dev/null 2>&1; then
  as_pg "$PGBIN/pg_ctl" -D "$DIR/pgdata" -l "$DIR/pg.log" -w start \
    -o "-p $PGPORT -k $DIR -c listen_addresses=127.0.0.1 -c datestyle='iso, mdy' -c max_connections=300 -c fsync=off" >/dev/null 9>&-    # the server must not hold the start lock
fi

DLL="$HERE/bin/SqlServerStandIn.dll"
if [ ! -f "$DLL" ] || [ -n "$(find "$HERE" -maxdepth 1 \( -name '*.cs' -o -name '*.sql' -o -name '*.csproj' \) -newer "$DLL")" ]; then
  dotnet build "$HERE/SqlServer.csproj" -nologo -v q >"$DIR/build.log" 2>&1 9>&- || { cat "$DIR/build.log"; exit 1; }
fi
ZVT_PG="Host=127.0.0.1;Port=$PGPORT;Username=postgres" ZVT_PGBIN="$PGBIN" nohup dotnet "$DLL" >>"$DIR/tds.log" 2>&1 9>&- &
for i in $(seq 1 300); do
  answers && exit 0
  kill -0 $! 2>/dev/null || { tail -20 "$DIR/tds.log"; exit 1; }
  sleep 0.2
done
echo "SQL Server stand-in did not answer on 1433" >&2; exit 1
