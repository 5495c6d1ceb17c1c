#!/usr/bin/env bash
# Builds and starts the site as run.sh does, on a new database, runs the HTTP tests under tests/ against it,
# then stops it and puts the shop's own database back.
set -u
cd "$(dirname "$0")"
db=src/App_Data/draroria.db
[ -f $db ] && mv $db $db.keep
log=$(mktemp)
./run.sh > "$log" 2>&1 &
site=$!
for i in $(seq 1 180); do
  [ "$(curl -s -m 60 'http://127.0.0.1:8080/Home/catagory?cat=nothing')" = "NOt Found" ] && break
  kill -0 $site 2>/dev/null || break
  sleep 1
done
dotnet test tests/SiteTests.csproj -nologo
rc=$?
kill -TERM $site; wait $site
rm -f $db; [ -f $db.keep ] && mv $db.keep $db
[ $rc = 0 ] || cat "$log"
rm -f "$log"
exit $rc
