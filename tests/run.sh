#!/usr/bin/env bash
# Runs the built Program.exe under Mono on a small tree, from a folder beside ResourcesWin.
exe=$(cd "$(dirname "$0")/../src/bin/Debug/net48" && pwd)/Program.exe
t=$(mktemp -d)
trap 'rm -rf "$t"' EXIT
img=$t/ResourcesWin/image
mkdir -p "$img/ui/icons" "$img/only/sub" "$t/app"
touch "$img/bg.png" "$img/ui/a.png" "$img/ui/b.png" "$img/ui/C.PNG" "$img/ui/notes.txt" "$img/ui/icons/c.png" "$img/only/sub/d.png"
out=$(cd "$t/app" && MONO_IOMAP=all mono "$exe")
passed=0 failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1: got '$2', want '$3'"; fi; }
check "bg.png in image.txt" "$(cat "$img/image.txt")" "image/bg.png"
check "only lower-case .png in ui.txt" "$(sort "$img/ui.txt")" $'image/ui/a.png\nimage/ui/b.png'
check "nested folder" "$(cat "$img/icons.txt")" "image/ui/icons/c.png"
check "no manifest for a folder of folders" "$([ -e "$img/only.txt" ] && echo yes)" ""
check "console entry" "$(grep -x 'ui.txt : image/ui/a.png' <<<"$out")" "ui.txt : image/ui/a.png"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
