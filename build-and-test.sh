#!/usr/bin/env bash
# Builds every part (LinkedPOS.sln) and runs the xunit tests under Mono (under Xvfb: some tests open forms).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build LinkedPOS.sln -nologo -v q -clp:ErrorsOnly
dotnet build tests/tests.csproj -nologo -v q -clp:ErrorsOnly
nuget=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
set +e
# run from tests/bin, as the program runs from bin/: it reads files (sounds) from its working folder
(cd tests/bin && xvfb-run -a -s "-screen 0 1280x1024x24" mono "$nuget/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests.dll -noshadow) | tee tests/bin/xunit-out.txt
rc=${PIPESTATUS[0]}
set -e
# the plain closing line: "N passed, N failed"
awk '/Total:/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Errors:") e = $(i+1) } }
     END { if (t != "") print (t - f - e) " passed, " (f + e) " failed" }' tests/bin/xunit-out.txt
exit $rc
