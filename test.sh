#!/usr/bin/env bash
# Builds everything and runs all tests (the README's test command; .ci/run calls it).
# Prints dotnet test's summary, then the plain line "N passed, N failed"; exits with dotnet test's code.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build CYDAREL.OA.sln -nologo -v q || exit $?
bash stubs/memcached.sh start || exit $?
bash db/pg.sh start || exit $?
log=$(mktemp)
xvfb-run -a dotnet test CYDAREL.OA.sln --no-build -nologo -m:1 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
passed=0; failed=0
while read -r p f; do passed=$((passed + p)); failed=$((failed + f)); done < <(
  sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 \1/p' "$log")
rm -f "$log"
echo "$passed passed, $failed failed"
exit $rc
