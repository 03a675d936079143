#!/usr/bin/env bash
# Builds the solution and runs every test under Mono with a virtual display.
# The last line printed is "N passed, N failed".
cd "$(dirname "$0")/.."
dotnet build Melvirix.sln -nologo -v q || exit 1
out=tests/Melvirix.Tests/bin/Debug/net48
log=$(mktemp)
MONO_IOMAP=all xvfb-run -a mono "$out/xunit.console.exe" "$out/Melvirix.Tests.dll" -noappdomain -parallel none 2>&1 | tee "$log"
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$log" | tail -n 1)
rm -f "$log"
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$summary" ]; then
	echo "0 passed, 1 failed"
	exit 1
fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ]
