#!/bin/bash
# Builds the program, starts it under Xvfb and checks the picture in its window.
cd "$(dirname "$0")/.."
title="Drawing some stuff"
if [ -z "$UNDER_XVFB" ]; then
  dotnet build -nologo -v q || exit 1
  UNDER_XVFB=1 exec timeout 120 xvfb-run -a -s "-screen 0 800x700x24" bash "$0"
fi
mono bin/Debug/net48/Program.exe & pid=$!
shot=$(mktemp --suffix=.png)
trap 'kill $pid; rm -f $shot' EXIT
n=0
until xwininfo -name "$title" >/dev/null 2>&1; do
  [ $((n += 1)) -gt 100 ] && { echo "no window"; echo "0 passed, 1 failed"; exit 1; }
  sleep 0.2
done
sleep 4
import -window "$title" $shot
pass=0 fail=0
check() {
  if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: $2, not $3"; fi
}
pixel() {
  identify -format "%[pixel:p{$1,$2}]" $shot
}
drawn() {
  identify -format '%[fx:minima<1]' "$shot[$1]"
}
check size "$(identify -format %wx%h $shot)" 550x550
check "line 53" "$(pixel 520 300)" "srgb(0,128,0)"
check "line 54" "$(pixel 530 300)" "srgb(0,0,255)"
check "line 55" "$(pixel 540 300)" "srgb(255,0,0)"
check background "$(pixel 300 30)" "srgb(255,255,255)"
check "wave at i = 14" "$(pixel 64 40)" "srgb(255,0,0)"
check "first caption" "$(drawn 150x20+50+75)" 1
check "second caption" "$(drawn 150x12+50+400)" 1
echo "$pass passed, $fail failed"
[ $fail = 0 ]
