#!/bin/bash
# Builds every project of the solution, then runs the tests under Mono with xunit's console runner.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

dotnet build Braneza.sln -nologo -v q

packages="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
results=tests/bin/results.xml
status=0
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/Braneza.Tests.dll -xml "$results" || status=$?

# The closing line: counts of the runner's results.
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
