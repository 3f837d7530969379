#!/bin/bash
# Starts PostgreSQL (data in $DB) when it isn't running, builds, and serves the app
# on http://127.0.0.1:8080 through fastcgi-mono-server4 and nginx until stopped.
cd "$(dirname "$0")"
DB=${DB:-run/db}
PG="runuser -u postgres -- /usr/lib/postgresql/15/bin/"
mkdir -p run
# the postgres user must reach the data folder
d=$PWD
while [ "$d" ] && ! runuser -u postgres -- test -x "$PWD"; do chmod o+x "$d"; d=${d%/*}; done
stop() {
    kill $pids 2>/dev/null
    [ -z "$pgstarted" ] || ${PG}pg_ctl -D "$DB" -m fast stop >/dev/null
}
trap stop EXIT
trap exit INT TERM
if [ ! -f "$DB/PG_VERSION" ]; then
    mkdir -p "$DB" && chown postgres "$DB" && ${PG}initdb -D "$DB" -A trust -U postgres >/dev/null || exit 1
    new=1
fi
if ! ${PG}pg_ctl -D "$DB" status >/dev/null; then
    ${PG}pg_ctl -D "$DB" -w -l "$DB/log" -o "-h 127.0.0.1 -p 5439 -k ''" start >/dev/null || exit 1
    pgstarted=1
fi
if [ -n "$new" ]; then
    ${PG}createdb -h 127.0.0.1 -p 5439 systemdb && ${PG}psql -h 127.0.0.1 -p 5439 -d systemdb -q -f - < src/App_Data/schema.sql || exit 1
fi
dotnet build src -nologo -v q || exit 1
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9008 > run/mono.log 2>&1 &
pids=$!
nginx -p "$PWD/" -c nginx.conf &
pids="$pids $!"
echo "Serving http://127.0.0.1:8080 (Ctrl-C stops)"
wait
