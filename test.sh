#!/usr/bin/env bash
# Builds the solution and runs every test assembly under Mono and Xvfb with the xunit console
# runner; ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build VideoClient.sln -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }

runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
# One runner process per test assembly: Mono's Windows Forms does not survive a second
# application domain in the same process.
xml=$(mktemp)
rc=0
for dll in bin/*.Tests.dll; do
  one=$(mktemp)
  timeout 1200 xvfb-run -a mono "$runner" "$dll" -parallel none -noshadow -xml "$one" || rc=1
  cat "$one" >> "$xml"
done
sum() { grep -o "<assembly [^>]*" "$xml" | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]*' | awk '{s+=$1} END {print s+0}'; }
total=$(sum total); failed=$(sum failed); errors=$(sum errors); skipped=$(sum skipped)
failed=$(( ${failed:-0} + ${errors:-0} ))
[ $rc -ne 0 ] && [ "$failed" -eq 0 ] && failed=1
echo "$(( ${total:-0} - failed - ${skipped:-0} )) passed, $failed failed"
[ $rc -eq 0 ]
