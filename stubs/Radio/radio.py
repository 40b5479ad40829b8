#!/usr/bin/env python3
# Stand-in for a radio on a serial CAT port, for RigInterface without a rig. It opens a pty, links
# it as PREFIX<n> for the first free n from 90 (e.g. /dev/ttyUSB90, which Mono's
# SerialPort.GetPortNames lists), prints that path (or the pty's own) and keeps VFO A/B
# frequencies, the current VFO and a mode.
# Kenwood/Elecraft text: answers FA; FB; MD; IF; and takes FA<Hz>; FB<Hz>; MD<n>;.
# Icom CI-V (address 64 unless --addr): echoes each frame as the CI-V bus does, answers 03 and 04,
# takes 05 (and 735's 00) frequency and 06 mode, replying FB.
# After every set it prints "<VFO A Hz> <VFO B Hz> <mode>" on stdout. It ends when stdin closes.
# Usage: radio.py [--link /dev/ttyUSB] [--freq HZ] [--mode CW] [--vfo A|B] [--addr 64]
import argparse, os, pty, select, sys, tty

ap = argparse.ArgumentParser()
ap.add_argument('--link'); ap.add_argument('--freq', type=int, default=14025000)
ap.add_argument('--mode', default='CW'); ap.add_argument('--vfo', default='A')
ap.add_argument('--addr', default='64')
a = ap.parse_args()
KW = {'1': 'LSB', '2': 'USB', '3': 'CW', '4': 'FM', '5': 'AM', '6': 'RTTY'}
CIV = {0: 'LSB', 1: 'USB', 2: 'AM', 3: 'CW', 4: 'RTTY', 5: 'FM'}
vfo = {'A': a.freq, 'B': a.freq}
cur, mode, addr = a.vfo.upper(), a.mode, int(a.addr, 16)

master, slave = pty.openpty()
tty.setraw(slave)
path = os.ttyname(slave)
link = None
if a.link:
    n = 90
    while os.path.lexists(a.link + str(n)): n += 1
    link = a.link + str(n)
    os.symlink(path, link); path = link
print(path, flush=True)

def state():
    print(vfo['A'], vfo['B'], mode, flush=True)

def kenwood(cmd):
    global mode
    op, arg = cmd[:2], cmd[2:]
    if op in ('FA', 'FB'):
        if not arg: return '%s%011d;' % (op, vfo[op[1]])
        vfo[op[1]] = int(arg); state()
    elif op == 'MD':
        if not arg: return 'MD%s;' % {m: k for k, m in KW.items()}.get(mode, '0')
        mode = KW.get(arg, mode); state()
    elif op == 'IF':
        code = {m: k for k, m in KW.items()}.get(mode, '0')
        return 'IF%011d00000+0000000000%s%s000000;' % (vfo[cur], code, '1' if cur == 'B' else '0')
    return ''

def bcd(hz, n):
    s = '%0*d' % (2 * n, hz)
    return bytes(int(s[i:i + 2], 16) for i in range(2 * n - 2, -1, -2))

def icom(f):
    global mode
    if f[2] != addr: return b''
    cmd, data, head = f[4], f[5:-1], bytes([0xFE, 0xFE, f[3], addr])
    if cmd == 3: return head + b'\x03' + bcd(vfo[cur], 5) + b'\xFD'
    if cmd == 4: return head + bytes([4, {m: k for k, m in CIV.items()}.get(mode, 0), 1, 0xFD])
    if cmd in (0, 5): vfo[cur] = int(''.join('%02X' % b for b in reversed(data)))
    elif cmd == 6: mode = CIV.get(data[0], mode)
    else: return head + b'\xFA\xFD'
    state()
    return head + b'\xFB\xFD'

buf = b''
while True:
    r, _, _ = select.select([master, sys.stdin], [], [])
    if sys.stdin in r and not sys.stdin.readline(): break
    if master not in r: continue
    buf += os.read(master, 1024)
    while buf:
        if buf[:2] == b'\xFE\xFE':
            end = buf.find(b'\xFD')
            if end < 0: break
            frame, buf = buf[:end + 1], buf[end + 1:]
            os.write(master, frame + icom(frame))
        else:
            end = buf.find(b';')
            if end < 0: break
            cmd, buf = buf[:end].decode('latin-1').strip(), buf[end + 1:]
            out = kenwood(cmd)
            if out: os.write(master, out.encode())
if link: os.remove(link)
