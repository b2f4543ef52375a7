#!/usr/bin/env bash
# Starts the device stand-ins for a run of the POS and points its settings at them.
#   stubs/Devices/start.sh <program folder>
# The program folder holds WELVOLIN.db (created by the program's first start) and the libraries
# that Devices.targets builds (libptyshim.so, libDrawcash.so, ...). Start the POS afterwards with
#   LD_PRELOAD=<program folder>/libptyshim.so MONO_IOMAP=all mono <program folder>/<pos exe>
# and, for the scales and the drawer reached through vendor SDKs (native/*.c), with
#   SCALE_WEIGHT=<program folder>/devices/weight DEVICES_LOG=<program folder>/devices/sdk.log
# What each device received is in <program folder>/devices/*.bin; the scale's weight is set by
# writing e.g. "1.234" (stable) or "1.234 U" (unstable) to <program folder>/devices/weight.
# Stop with: kill $(cat <program folder>/devices/pids)
set -e
BIN=$(cd "$1" && pwd)
HERE=$(cd "$(dirname "$0")" && pwd)
OUT=$BIN/devices
mkdir -p "$OUT" "$BIN/usb"
: > "$OUT/pids"
run() { python3 "$HERE/devices.py" "$@" & echo $! >> "$OUT/pids"; }
run tcp --host 127.0.0.1 --port 9100 --out "$OUT/receipt.bin"
run tcp --host 127.0.0.2 --port 9100 --out "$OUT/label.bin"
run tcp --host 127.0.0.3 --port 4001 --out "$OUT/dahua.bin"
[ -f "$OUT/weight" ] || echo 1.234 > "$OUT/weight"
run scale --dev "$OUT/scale" --brand "${SCALE_BRAND:-DaHua_Asc30AB}" --weight-file "$OUT/weight"
run serial --dev "$OUT/pole" --out "$OUT/pole.bin"
touch "$BIN/usb/drawer"
python3 "$HERE/devices.py" settings --db "$BIN/WELVOLIN.db" \
  Print_PrintType=NetPrint Print_NetIP=127.0.0.1 Print_NetPort=9100 \
  LabelPrint_PrintType=NetPrint LabelPrint_NetIP=127.0.0.2 LabelPrint_NetPort=9100 \
  WeightScale_Name="${SCALE_BRAND:-DaHua_Asc30AB}" WeightScale_COM="$OUT/scale" WeightScale_BaudRate=9600 \
  WeightScale_DataLength=8 WeightScale_StopLength=1 WeightScale_Parity=0 WeightScale_Time=100 WeightScale_AutoGetWeight=1 \
  CustomerDisplayCom="$OUT/pole" CustomerDisplayBaudRate=9600 \
  Print_CashBoxPort=USB Print_USBName=drawer Print_CashBoxCMD=27,112,0,60,255
# the networked barcode scale (settings → 外设设置 → 条码秤) on the DaHua stand-in
sqlite3 "$BIN/WELVOLIN.db" "INSERT OR IGNORE INTO WELVOLIN_WeightScale (ID, WeightScaleName, WeightScaleIP, WeightScalePort, WeightScaleBrand, DepartmentID, HotKeyCount) VALUES ('dahua-stand-in', 'DaHua', '127.0.0.3', 4001, 'DaHua_TM', '1', '36');"
echo "device stand-ins started; output in $OUT"
