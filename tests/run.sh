#!/usr/bin/env bash
# Builds the program and its tests, starts Xvfb, and PostgreSQL and MariaDB on localhost when they
# are not running, creates the database user the tests type into the connection screen, then
# runs each test in a process of its own (the program keeps its screens in static fields).
set -u
cd "$(dirname "$0")/.."

# An Xvfb of its own on a free display: a socket or lock left by another run proves no server.
display=$(mktemp)
Xvfb -displayfd 3 -screen 0 1280x800x24 -nolisten tcp 3>"$display" >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null' EXIT
for i in $(seq 50); do [ -s "$display" ] && break; sleep 0.2; done
export DISPLAY=:$(head -n 1 "$display")
pg=$(ls /usr/lib/postgresql | sort -V | tail -n 1)
pg_lsclusters -h | grep -q "^$pg main" || pg_createcluster "$pg" main >/dev/null
pg_lsclusters -h | grep -q "^$pg main .* online" || pg_ctlcluster "$pg" main start
mariadb -e "SELECT 1" >/dev/null 2>&1 || service mariadb start >/dev/null
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'umlight'\"" | grep -q 1 ||
  su postgres -c "psql -qc \"CREATE ROLE umlight LOGIN CREATEDB PASSWORD 'umlight'\""
mariadb -e "CREATE USER IF NOT EXISTS 'umlight'@'localhost' IDENTIFIED BY 'umlight'; GRANT ALL ON *.* TO 'umlight'@'localhost';"

dotnet build tests -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
passed=0
failed=0
for file in tests/*Tests.cs; do
  class=$(basename "$file" .cs)
  for method in $(grep -A1 '\[Fact\]' "$file" | grep -oP 'public void \K\w+'); do
    log=$(cd tests/bin/Debug/net48 && HOME=$(mktemp -d) MONO_IOMAP=all timeout 300 mono "$runner" UMLight.Tests.dll -parallel none -method "UMLight.Tests.$class.$method" 2>&1)
    if echo "$log" | grep -q "Total: 1, Errors: 0, Failed: 0"; then
      passed=$((passed + 1)); echo "PASS $class.$method"
    else
      failed=$((failed + 1)); echo "FAIL $class.$method"; echo "$log" | grep -v "FullMenu, BorderStyle"
    fi
  done
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
