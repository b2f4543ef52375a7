#!/usr/bin/env python3
# Stand-ins for the devices the POS drives (none of them exist on this machine).
#   tcp    --port P [--host H] --out F   network receipt/label printer or DaHua barcode scale:
#          stores every byte received in F; answers a status query the way a ready printer
#          does (DLE EOT n -> 0x12, ESC v -> 4 zero bytes).
#   serial --dev D --out F               serial device (pole display, serial printer, drawer):
#          a socat pty pair, D is the program's end; stores what arrives, answers DLE EOT n.
#   scale  --dev D --brand B --weight-file W   serial scale on a socat pty pair: streams frames
#          of brand B (DaHua_Asc30AB, Toledo_VIVA, LinLuo_15, Jianyu) with the weight in W
#          ("1.234" stable, "1.234 U" unstable), read again before every frame.
#   settings --db F KEY=VALUE ...        points the program's settings (WELVOLIN_Sys_Parameter
#          rows, ParaCode = SystemParas property name) at the stand-ins.
# Mono's SerialPort needs libptyshim.so (stubs/Devices/ptyshim.c) in LD_PRELOAD to open a pty.
import argparse, ctypes, os, signal, socket, subprocess, sys, time


def answer(data):
    out = b''
    for i in range(len(data) - 1):
        if data[i] == 0x10 and data[i + 1] == 0x04:
            out += b'\x12'
        elif data[i] == 0x1B and data[i + 1] == 0x76:
            out += b'\x00\x00\x00\x00'
    return out


def store(path, data):
    with open(path, 'ab') as f:
        f.write(data)


def tcp(a):
    srv = socket.socket()
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind((a.host, a.port))
    srv.listen(8)

    def conn(c):
        with c:
            while True:
                data = c.recv(65536)
                if not data:
                    return
                store(a.out, data)
                reply = answer(data)
                if reply:
                    c.sendall(reply)
    while True:
        c, _ = srv.accept()
        conn(c)  # one connection at a time, as a printer takes its jobs: what arrives stays in order


def pty_pair(dev):
    sim = dev + '.sim'
    # socat ends with this script (SIGTERM when its parent dies)
    p = subprocess.Popen(['socat', 'pty,raw,echo=0,link=' + dev, 'pty,raw,echo=0,link=' + sim],
                         preexec_fn=lambda: ctypes.CDLL(None).prctl(1, signal.SIGTERM))
    while not (os.path.exists(dev) and os.path.exists(sim)):
        time.sleep(0.05)
    return p, os.open(sim, os.O_RDWR | os.O_NOCTTY)


def serial(a):
    p, fd = pty_pair(a.dev)
    while True:
        data = os.read(fd, 4096)
        store(a.out, data)
        reply = answer(data)
        if reply:
            os.write(fd, reply)


def frame(brand, weight, stable):
    if brand == 'DaHua_Asc30AB':      # first 7 chars: the weight, right aligned
        return ('%7.3f' % weight + ' ' * 12 + '\r\n').encode()
    if brand == 'Toledo_VIVA':        # STX, status at 4 ('0' stable), 5 digits at 6..10, ETX at 25
        return b'\x02' + b'   ' + (b'0' if stable else b'1') + b' ' + ('%06.3f' % weight).replace('.', '').encode() + b' ' * 14 + b'\x03'
    if brand == 'Jianyu':             # '=' then the weight's 8 characters reversed: 1.234 -> =432.1000
        return ('=' + ('%08.3f' % weight)[::-1]).encode()
    if brand == 'LinLuo_15':          # STABLE/UNSTAB,NET,+001.234kg
        return (('STABLE' if stable else 'UNSTAB') + ',NET,%+08.3fkg\r\n' % weight).encode()
    raise SystemExit('unknown brand ' + brand)


def scale(a):
    p, fd = pty_pair(a.dev)
    while True:
        parts = (open(a.weight_file).read().split() or ['0']) if os.path.exists(a.weight_file) else ['0']
        os.write(fd, frame(a.brand, float(parts[0]), len(parts) < 2))
        time.sleep(0.1)


def settings(a):
    import sqlite3
    with sqlite3.connect(a.db) as db:
        for kv in a.pairs:
            k, v = kv.split('=', 1)
            db.execute('INSERT OR REPLACE INTO WELVOLIN_Sys_Parameter (ParaCode, ParaName, ParaValue) VALUES (?, ?, ?)', (k, k, v))


if __name__ == '__main__':
    ap = argparse.ArgumentParser()
    ap.add_argument('kind', choices=['tcp', 'serial', 'scale', 'settings'])
    ap.add_argument('--host', default='127.0.0.1')
    ap.add_argument('--port', type=int)
    ap.add_argument('--out')
    ap.add_argument('--dev')
    ap.add_argument('--brand')
    ap.add_argument('--weight-file')
    ap.add_argument('--db')
    ap.add_argument('pairs', nargs='*')
    a = ap.parse_intermixed_args()
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    {'tcp': tcp, 'serial': serial, 'scale': scale, 'settings': settings}[a.kind](a)
