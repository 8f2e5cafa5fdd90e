#!/usr/bin/env bash
# Builds the solution (Release) and runs every test assembly under Mono with Xvfb.
# The last line is "N passed, N failed"; the exit code is non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
if ! dotnet build Tortadex.slnx -c Release -nologo -v q -clp:ErrorsOnly; then
  echo "build failed"
  echo "0 passed, 1 failed"
  exit 1
fi
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe 2>/dev/null | head -n 1)
passed=0; failed=0
for dll in tests/*/bin/Release/*.Tests.dll; do
  [ -f "$dll" ] || continue
  out=$(mktemp)
  xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "$dll" -nologo -noshadow -parallel none 2>&1 | tee "$out"
  total=$(grep -oE 'Total: [0-9]+' "$out" | tail -n 1 | grep -oE '[0-9]+')
  bad=$(grep -oE 'Failed: [0-9]+' "$out" | tail -n 1 | grep -oE '[0-9]+')
  errors=$(grep -oE 'Errors: [0-9]+' "$out" | tail -n 1 | grep -oE '[0-9]+')
  skipped=$(grep -oE 'Skipped: [0-9]+' "$out" | tail -n 1 | grep -oE '[0-9]+')
  if [ -z "$total" ]; then failed=$((failed + 1)); rm -f "$out"; continue; fi
  failed=$((failed + bad + errors))
  passed=$((passed + total - bad - ${skipped:-0}))
  rm -f "$out"
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
