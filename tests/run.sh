#!/usr/bin/env bash
# Builds the program and its tests, runs them with Mono (under a display) and prints
# "N passed, N failed".
set -e
cd "$(dirname "$0")"
dotnet build SmartInfraredSystem.Tests.csproj -o bin/out -nologo -v q -clp:ErrorsOnly
bash ../scripts/prepare.sh bin/out
cd bin/out
# The runner runs in the program's domain, with the tests' settings.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.* .
cp SmartInfraredSystem.Tests.dll.config xunit.console.exe.config
set +e
rm -f results.xml
mono xunit.console.exe SmartInfraredSystem.Tests.dll -noappdomain -parallel none -xml results.xml "$@"
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse("results.xml").getroot().find("assembly")
total, failed = int(a.get("total")), int(a.get("failed")) + int(a.get("errors", 0))
print(f"{total - failed - int(a.get('skipped'))} passed, {failed} failed")
sys.exit(1 if failed or total == 0 else 0)
PY
