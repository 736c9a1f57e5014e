#!/usr/bin/env bash
# Starts the SQL Server stand-in (stubs/SqlServer): first its PostgreSQL cluster when that is not
# running (created on first use, owned by the postgres user, trust logins on 127.0.0.1 only), then
# the TDS endpoint on 127.0.0.1:PORT (argument, default 1433) when nothing listens there yet.
# Environment: SQLSERVER_PGDATA (cluster folder), SQLSERVER_PGPORT (default 5499).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-1433}
pgbin=/usr/lib/postgresql/15/bin
if [ "$(id -u)" = 0 ]; then pgdata=${SQLSERVER_PGDATA:-/var/lib/postgresql/sqlserver-standin}; else pgdata=${SQLSERVER_PGDATA:-$HOME/.cache/sqlserver-standin}; fi
pgport=${SQLSERVER_PGPORT:-5499}
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

if ! "$pgbin/pg_isready" -q -h 127.0.0.1 -p "$pgport"; then
  if [ ! -f "$pgdata/PG_VERSION" ]; then
    mkdir -p "$pgdata"
    [ "$(id -u)" = 0 ] && chown postgres:postgres "$pgdata"
    as_pg "$pgbin/initdb" -D "$pgdata" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >/dev/null
  fi
  as_pg "$pgbin/pg_ctl" -D "$pgdata" -l "$pgdata/server.log" -w \
    -o "-p $pgport -c listen_addresses=127.0.0.1 -c unix_socket_directories=$pgdata -c fsync=off -c max_connections=200" start >/dev/null
fi

if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  dll="$here/bin/SqlServer.dll"
  if [ ! -f "$dll" ] || [ -n "$(find "$here" -maxdepth 1 \( -name '*.cs' -o -name '*.sql' -o -name '*.csproj' \) -newer "$dll")" ]; then
    dotnet build "$here/SqlServer.csproj" -nologo -v:q -clp:NoSummary -c Release -o "$here/bin" >/dev/null
  fi
  export SQLSERVER_PG="Host=127.0.0.1;Port=$pgport;Username=postgres"
  nohup dotnet "$dll" "$port" >"${TMPDIR:-/tmp}/sqlserver-standin-$port.log" 2>&1 &
  for _ in $(seq 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
    sleep 0.1
  done
fi
echo "SQL Server stand-in on 127.0.0.1:$port (PostgreSQL on 127.0.0.1:$pgport)"
