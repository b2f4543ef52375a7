#!/bin/bash
# Starts the POS under Xvfb on a fresh database, with the cloud API, update server and device stand-ins.
# Builds nothing: run `dotnet build WELVOLIN.slnx` first.
#   POS_BIN   the build output of 007_WELVOLINPOS (default 007_WELVOLINPOS/bin/Debug)
#   POS_RUN   the program folder to start from; it is made fresh on each start (default /tmp/welvolin-pos)
#   API_PORT  port of the cloud API stand-in (default 18080); UPD_PORT the update server's (default 8765)
#   UPDATES   the folder the update server stand-in serves (default /tmp/welvolin-updates; kept between starts)
#   DISPLAY   an X display to use instead of starting Xvfb (e.g. to watch it)
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
POS_BIN="${POS_BIN:-$ROOT/007_WELVOLINPOS/bin/Debug}"
POS_RUN="${POS_RUN:-/tmp/welvolin-pos}"
API_PORT="${API_PORT:-18080}"
UPD_PORT="${UPD_PORT:-8765}"
UPDATES="${UPDATES:-/tmp/welvolin-updates}"

[ -f "$POS_BIN/WELVOLIN.POS.exe" ] || { echo "no $POS_BIN/WELVOLIN.POS.exe: run dotnet build WELVOLIN.slnx first" >&2; exit 1; }

# The program folder, with a fresh database (the program's own schema) pointing at the cloud API stand-in.
rm -rf "$POS_RUN"
mkdir -p "$POS_RUN/update" "$UPDATES"
cp -r "$POS_BIN"/. "$POS_RUN"/
sqlite3 "$POS_RUN/WELVOLIN.db" < "$ROOT/002_WELVOLINBll/Dal/Schema.sql"
sqlite3 "$POS_RUN/WELVOLIN.db" "INSERT OR REPLACE INTO WELVOLIN_Sys_Parameter (ParaCode, ParaName, ParaValue) VALUES ('APIUrl', 'APIUrl', 'http://127.0.0.1:$API_PORT/');"
# The updater's file list comes from the update server stand-in.
echo "<root><listpath>http://127.0.0.1:$UPD_PORT/filelist.xml</listpath></root>" > "$POS_RUN/update/updateconfig.xml"

PIDS=()
cleanup() { for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null || true; done; }
trap cleanup EXIT

python3 "$ROOT/stubs/CloudApi/server.py" --port "$API_PORT" --copy-to "$POS_RUN/cloudapi-data.json" > "$POS_RUN/cloudapi.log" 2>&1 &
PIDS+=($!)
python3 "$ROOT/stubs/UpdateServer/update_server.py" "$UPDATES" "$UPD_PORT" > "$POS_RUN/update-server.log" 2>&1 &
PIDS+=($!)
# The device stand-ins (printers, scale, pole display, drawer) and the settings that point at them.
"$ROOT/stubs/Devices/start.sh" "$POS_RUN" > "$POS_RUN/devices.log" 2>&1
PIDS+=($(cat "$POS_RUN/devices/pids"))
export SCALE_WEIGHT="$POS_RUN/devices/weight" DEVICES_LOG="$POS_RUN/devices/sdk.log"
sleep 1

if [ -z "$DISPLAY" ]; then
    export DISPLAY=":${XVFB_DISPLAY:-99}"
    Xvfb "$DISPLAY" -screen 0 1280x800x24 -nolisten tcp > "$POS_RUN/xvfb.log" 2>&1 &
    PIDS+=($!)
    sleep 1
fi

cd "$POS_RUN"
echo "POS in $POS_RUN on display $DISPLAY (cloud API :$API_PORT, update server :$UPD_PORT)"
# The pty shim lets Mono's SerialPort open the device stand-ins' pseudo-terminals (stubs/Devices).
[ -f libptyshim.so ] && export LD_PRELOAD="$POS_RUN/libptyshim.so"
# The program is written for Chinese shops: it runs in that culture (prices in ¥).
LANG=zh_CN.UTF-8 MONO_IOMAP=all mono WELVOLIN.POS.exe "$@"
