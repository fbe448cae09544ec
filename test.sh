#!/bin/bash
# Builds CyroVik, starts it with start.sh on a new database, runs the tests in tests/ against it over HTTP, stops it.
cd "$(dirname "$0")"
rm -rf .run/db .run/test.log
mkdir -p .run
./start.sh >.run/start.log 2>&1 &
START=$!
for i in $(seq 3000); do
    grep -q "CyroVik is up" .run/start.log && break
    kill -0 $START 2>/dev/null || { cat .run/start.log; exit 1; }
    sleep 1
done
dotnet test tests/CyroVik.Tests -nologo 2>&1 | tee .run/test.log
rc=${PIPESTATUS[0]}
kill $START; wait $START
exit $rc
