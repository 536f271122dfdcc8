#!/usr/bin/env bash
# Builds every project into install/ and, with "test", runs all xunit tests under Mono.
# Usage: ./build.sh [test]
set -euo pipefail
cd "$(dirname "$0")"
dotnet build RoadSurvey.sln -nologo -v quiet -clp:ErrorsOnly
# Native stand-ins: stubs/<Name>/lib<X>.c becomes install/lib<X>.so, found by DllImport("<X>.dll").
for c in stubs/*/lib*.c; do
    [ -e "$c" ] || continue
    gcc -shared -fPIC -O2 -o "install/$(basename "${c%.c}").so" "$c" -lm
done
[ "${1:-}" = "test" ] || exit 0
export MONO_IOMAP=all
runner=$(ls "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
log=$(mktemp)
status=0
if [ -z "${DISPLAY:-}" ]; then x="xvfb-run -a"; else x=""; fi
# Each test assembly runs in a process and under an EVREDOR_ROOT of its own, as each program does.
for dll in tests/bin/*/*Tests.dll; do
    EVREDOR_ROOT="${EVREDOR_ROOT:-$(mktemp -d)}" $x mono "$runner" "$dll" -noshadow -parallel none 2>&1 | tee -a "$log" || status=1
done
awk '/Total:/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Errors:") e += $(i+1); if ($i == "Failed:") f += $(i+1); if ($i == "Skipped:") s += $(i+1) } }
     END { printf "%d passed, %d failed\n", t - f - s, f + e }' "$log" | tail -1
exit $status
