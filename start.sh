#!/usr/bin/env bash
# Starts InventPak: brings up what it needs if it is not running (the SQL Server stand-in over
# PostgreSQL with the schema, the label printer, an X display when there is none), builds the
# program and runs it under Mono.  "./start.sh --services" only brings up what it needs.
set -e
cd "$(dirname "$0")"
bash stubs/sqlserver/start.sh
bash stubs/printer/start.sh  # label printer stand-in: CUPS + cups-pdf queue "Labels" (default printer)
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  if ! xdpyinfo >/dev/null 2>&1 && ! pgrep -f "Xvfb :99" >/dev/null; then
    setsid Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 2
  fi
fi
[ "${1:-}" = "--services" ] && exit 0
# Without a sound card, sounds go to ALSA's null device (stubs/sound).
[ -e /proc/asound/cards ] || export ALSA_CONFIG_PATH=$PWD/stubs/sound/alsa.conf
dotnet build src/InventPak -nologo -v q
out=src/InventPak/bin
[ -n "${BUILD_DIR:-}" ] && out=$BUILD_DIR/bin/InventPak
cd "$out/Debug/net48"
MONO_IOMAP=all exec mono InventPak.exe
