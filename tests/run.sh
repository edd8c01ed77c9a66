#!/bin/bash
# Builds every project of the solution and the stand-ins of stubs/, then runs the tests under Mono
# with xunit's console runner, under Xvfb and with the device's path stand-in (stubs/cepaths).
# The test classes run one at a time (-parallel none): Mono's System.Drawing is not safe for
# parallel use here.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build Braneza.sln -nologo -v q
bash stubs/build.sh

packages="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
results=tests/bin/results.xml
status=0
rm -f "$results"
xvfb-run -a env LD_PRELOAD="$PWD/stubs/bin/libcepaths.so" \
    mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/Braneza.Tests.dll -parallel none -xml "$results" || status=$?

# The closing line: counts of the runner's results.
if [ ! -f "$results" ]; then
    echo "the test runner ended without results (exit $status)"
    exit 1
fi
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
