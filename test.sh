#!/usr/bin/env bash
# Builds InventPak and its tests, brings up the stand-ins (start.sh --services) and runs the tests
# under Mono; ends with one line "N passed, N failed" and a non-zero exit when a test fails.
set -u
cd "$(dirname "$0")"
bash start.sh --services || exit 1
export DISPLAY=${DISPLAY:-:99} MONO_IOMAP=all
[ -e /proc/asound/cards ] || export ALSA_CONFIG_PATH=$PWD/stubs/sound/alsa.conf
dotnet build tests/InventPak.Tests -nologo -v q || exit 1
out=tests/InventPak.Tests/bin
[ -n "${BUILD_DIR:-}" ] && out=$BUILD_DIR/bin/InventPak.Tests
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
timeout 3000 mono "$runner" "$out/Debug/net48/InventPak.Tests.dll" -noshadow "$@" 2>&1 | tee /tmp/inventpak-tests.log
rc=${PIPESTATUS[0]}
python3 - /tmp/inventpak-tests.log <<'PY'
import re, sys
m = re.findall(r"Total: (\d+), Errors: (\d+), Failed: (\d+), Skipped: (\d+)", open(sys.argv[1], errors="replace").read())
t, e, f, s = map(int, m[-1]) if m else (0, 1, 0, 0)
print("%d passed, %d failed" % (t - f - s, f + e))
PY
exit $rc
