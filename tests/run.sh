#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono on a virtual display (see README).
set -e
cd "$(dirname "$0")"
dotnet build PrivEko.Tests.csproj -nologo -v q -clp:ErrorsOnly
out=bin/Debug/net48
cp -f "$HOME"/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$out"/
cd "$out"
set +e
MONO_IOMAP=all LANG=sv_SE.UTF-8 timeout 1800 xvfb-run -a mono xunit.console.exe PrivEko.Tests.dll -noappdomain -parallel none "$@" | tee xunit.log
rc=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' xunit.log | tail -1 |
	{ read -r total errors failed && echo "$((total - failed)) passed, $((failed + errors)) failed"; }
exit $rc
