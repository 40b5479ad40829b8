#!/usr/bin/env python3
"""Stand-in for a K1EL Winkey keyer on a serial port (host-mode protocol, Winkey 2).

It opens a pseudo-terminal and prints the name of the port on the first line of its output; the
program uses that name as its CW port (CW.comPortName). It answers the admin echo test and the
admin open (its version), takes the arguments of every command, reports its speed pot and status
when asked, keeps the speed and the other values set, and sends each character back as it is
keyed (serial echo), timed at the set speed from the character's Morse length. Every character it
keys is also written to its own output, so a test can read what was sent.
Run: python3 stubs/Winkey/winkey.py      (Mono needs stubs/SerialShim to open a pty).
"""
import collections, os, pty, sys, threading, time, tty

VERSION = 23
MORSE = {'A': '.-', 'B': '-...', 'C': '-.-.', 'D': '-..', 'E': '.', 'F': '..-.', 'G': '--.',
         'H': '....', 'I': '..', 'J': '.---', 'K': '-.-', 'L': '.-..', 'M': '--', 'N': '-.',
         'O': '---', 'P': '.--.', 'Q': '--.-', 'R': '.-.', 'S': '...', 'T': '-', 'U': '..-',
         'V': '...-', 'W': '.--', 'X': '-..-', 'Y': '-.--', 'Z': '--..', '0': '-----',
         '1': '.----', '2': '..---', '3': '...--', '4': '....-', '5': '.....', '6': '-....',
         '7': '--...', '8': '---..', '9': '----.', '.': '.-.-.-', ',': '--..--', '?': '..--..',
         '/': '-..-.', '=': '-...-', '-': '-....-'}
# Bytes of arguments each command takes (commands 0x01-0x1f; 0x00 admin and 0x16 pointer apart).
ARGS = {0x01: 1, 0x02: 1, 0x03: 1, 0x04: 2, 0x05: 3, 0x06: 1, 0x07: 0, 0x08: 0, 0x09: 1,
        0x0a: 0, 0x0b: 1, 0x0c: 1, 0x0d: 1, 0x0e: 1, 0x0f: 15, 0x10: 1, 0x11: 1, 0x12: 1,
        0x13: 0, 0x14: 1, 0x15: 0, 0x17: 1, 0x18: 1, 0x19: 1, 0x1a: 1, 0x1b: 2, 0x1c: 1,
        0x1d: 1, 0x1e: 0, 0x1f: 0}
ADMIN_ARGS = {0x04: 1, 0x0e: 1, 0x0f: 1, 0x16: 1}

master, slave = pty.openpty()
tty.setraw(slave)
print(os.ttyname(slave), flush=True)
state = {'wpm': 20, 'wpm_min': 5, 'open': False}
queue = collections.deque()
queued = threading.Condition()


def read1():
    return os.read(master, 1)[0]


def reply(*b):
    os.write(master, bytes(b))


def keyer():
    """Keys the queued characters at the set speed (a dit is 1200/wpm ms) and echoes each one;
    the status byte says busy (0xC4) while it keys and idle (0xC0) when the queue is empty."""
    while True:
        with queued:
            while not queue:
                queued.wait()
            ch = queue[0]
        code = MORSE.get(chr(ch).upper(), '')
        units = 7 if ch == 0x20 else sum(1 if c == '.' else 3 for c in code) + len(code) + 2
        time.sleep(units * 1.2 / state['wpm'])
        with queued:
            if not queue or queue[0] != ch:
                continue
            queue.popleft()
            sys.stdout.write(chr(ch))
            sys.stdout.flush()
            reply(ch)
            if not queue:
                reply(0xC0)


threading.Thread(target=keyer, daemon=True).start()
while True:
    try:
        b = read1()
    except OSError:
        break
    if b == 0x00:
        cmd = read1()
        args = [read1() for _ in range(ADMIN_ARGS.get(cmd, 0))]
        if cmd == 0x04:
            reply(args[0])
        elif cmd == 0x02:
            state['open'] = True
            reply(VERSION)
        elif cmd == 0x03:
            state['open'] = False
    elif b == 0x16:
        sub = read1()
        if sub:
            read1()
    elif b < 0x20:
        args = [read1() for _ in range(ARGS[b])]
        if b == 0x02 and args[0]:
            state['wpm'] = args[0]
        elif b == 0x05:
            state['wpm_min'] = args[0]
        elif b == 0x0f:
            state['wpm'] = args[1] or state['wpm']
            state['wpm_min'] = args[6]
        elif b == 0x1c and args[0]:
            state['wpm'] = args[0]
        elif b == 0x07:
            reply(0x80 | (state['wpm'] - state['wpm_min']) & 0x3f)
        elif b == 0x0a:
            with queued:
                queue.clear()
            reply(0xC0)
        elif b == 0x15:
            reply(0xC4 if queue else 0xC0)
    elif state['open']:
        with queued:
            if not queue:
                reply(0xC4)
            queue.append(b)
            queued.notify()
