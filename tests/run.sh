#!/bin/bash
# Builds the launcher and the stand-in, then runs each job of the launcher as a user would.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -o out -v q -nologo && dotnet build stubs -o out/Program -v q -nologo || exit 1
t=$(mktemp -d) && cp -r out/. "$t" && exe=$t/PortableLauncher.exe mono=$(command -v mono) || exit 1
pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: got '$2', want '$3'"; fi; }
# Shows the dialog under Xvfb, presses OK and gives the launcher's exit code.
dialog() { timeout 30 xvfb-run -a bash -c 'PATH= "$1" "$2" & xdotool search --sync --name V12.4 windowfocus --sync key Return; wait $!' _ "$mono" "$exe"; }

mv "$t/Program" "$t/away"
mono "$exe" --check; check "check, missing" $? 1
dialog; check "missing dialog" $? 1
mv "$t/away" "$t/Program"
mono "$exe" --CHECK; check "check, there" $? 0

(cd / && mono "$exe"); rc=$?
for i in {1..50}; do [ -s "$t/Program/cwd.txt" ] && break; sleep 0.1; done
check "start" "$rc $(cat "$t/Program/cwd.txt")" "0 $t/Program"

echo junk > "$t"/Program/*.exe
dialog; check "start failed dialog" $? 2

rm -rf "$t"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
