#!/usr/bin/env bash
# Builds every project of GGExplorer.sln, then runs each test project under Mono with xunit's
# console runner and ends with the line "N passed, N failed".
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build GGExplorer.sln -nologo -v q || { echo "0 passed, 1 failed (build)"; exit 1; }
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0; failed=0; status=0
for project in tests/*/*.Tests.csproj; do
	[ -e "$project" ] || continue
	name=$(basename "$project" .csproj)
	grep -q "$name.csproj" GGExplorer.sln || continue
	out=$(mono "$runner" "$(dirname "$project")/bin/Debug/net48/$name.dll" -noappdomain -parallel none 2>&1)
	code=$?
	echo "$out"
	line=$(echo "$out" | grep -E "^\s+$name\s+Total:" | tail -1)
	total=$(echo "$line" | sed -nE 's/.*Total: ([0-9]+).*/\1/p')
	fail=$(echo "$line" | sed -nE 's/.*Failed: ([0-9]+).*/\1/p')
	errors=$(echo "$line" | sed -nE 's/.*Errors: ([0-9]+).*/\1/p')
	skipped=$(echo "$line" | sed -nE 's/.*Skipped: ([0-9]+).*/\1/p')
	if [ -z "$total" ]; then fail=1; total=1; errors=0; skipped=0; fi
	passed=$((passed + total - fail - skipped))
	failed=$((failed + fail + errors))
	[ $code -eq 0 ] || status=1
done
echo "$passed passed, $failed failed"
[ $failed -eq 0 ] && exit $status || exit 1
