#!/usr/bin/env bash
# Builds the whole solution, then runs every test under Mono (windows under Xvfb).
# The last line is the runner's own count: "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build POSPrinter.sln || exit 1
# TestApp's GetPrivateProfileString, beside TestApp.exe and beside the tests that load it.
for dir in 004_TestApp/bin/Debug/net48 tests/bin/Debug/net48; do
    gcc -shared -fPIC -o $dir/libkernel32.so stubs/kernel32/GetPrivateProfileString.c || exit 1
done
export MONO_IOMAP=all
# The tests run in their output folder, beside the programs and their data files.
cd tests/bin/Debug/net48
results=../../results.xml
rm -f "$results"
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    Tests.dll -noshadow -xml "$results"
[ -f "$results" ] || { echo "the test runner wrote no results"; exit 1; }
count() { grep -o "<assembly [^>]* $1=\"[0-9]*\"" "$results" | grep -o '[0-9]*"$' | tr -d '"'; }
passed=$(count passed) failed=$(count failed)
echo "${passed:-0} passed, ${failed:-0} failed"
[ "${failed:-0}" = 0 ]
