#!/usr/bin/env bash
# Builds every part and the tests, starts the SQL Server stand-in, then runs the tests under Mono (and Xvfb for the GUI ones).
# Prints a closing 'N passed, N failed' line; exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Enterprise.sln -nologo -v:q -clp:NoSummary
bash stubs/SqlServer/start.sh "${STANDIN_PORT:-1433}"   # the database tests' SQL Server stand-in and its PostgreSQL
export MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
result=tests/Enterprise.Tests/bin/results.xml
status=0
xvfb-run -a mono "$runner" tests/Enterprise.Tests/bin/Enterprise.Tests.dll -xml "$result" -noshadow || status=$?
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
total, failed, skipped = int(a.get('total')), int(a.get('failed')) + int(a.get('errors')), int(a.get('skipped'))
print(f'{total - failed - skipped} passed, {failed} failed, {skipped} skipped')
PY
exit $status
