#!/usr/bin/env python3
"""Stand-in for the ATmega328P board with an Arduino bootloader, which can't be had here.
Usage: atmega328p.py PATH. Links a pseudo-terminal at PATH (e.g. /dev/ttyUSB0) and answers
avrdude's -carduino (STK500v1) commands from a 32 KiB flash and real fuse and lock bytes."""
import os, signal, sys, tty

flash = bytearray(b"\xff" * 32768)
bits = {"l": 0xFF, "h": 0xDA, "e": 0xFD, "lock": 0x3F}
# universal command bytes a b: which byte they read or write
names = {b"\x50\x00": "l", b"\x58\x08": "h", b"\x50\x08": "e", b"\x58\x00": "lock",
         b"\xac\xa0": "l", b"\xac\xa8": "h", b"\xac\xa4": "e", b"\xac\xe0": "lock"}
# argument bytes that follow each command before its 0x20
args = {0x30: 0, 0x41: 1, 0x42: 20, 0x45: 4, 0x50: 0, 0x51: 0, 0x75: 0, 0x55: 2, 0x64: 3, 0x74: 3, 0x56: 4}

master, slave = os.openpty()
tty.setraw(slave)
path = sys.argv[1]
if os.path.lexists(path):
    os.remove(path)
os.symlink(os.ttyname(slave), path)
signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))


def read(n):
    data = b""
    while len(data) < n:
        data += os.read(master, n - len(data))
    return data


address = 0
try:
    while True:
        cmd = read(1)[0]
        if cmd not in args:
            continue
        arg = read(args[cmd])
        answer = b""
        if cmd == 0x64:
            size = arg[0] << 8 | arg[1]
            flash[address:address + size] = read(size)
        read(1)  # 0x20
        if cmd == 0x41:
            answer = b"\x04" if arg[0] in (0x81, 0x82) else b"\x00"
        elif cmd == 0x75:
            answer = b"\x1e\x95\x0f"
        elif cmd == 0x55:
            address = (arg[1] << 8 | arg[0]) * 2
        elif cmd == 0x74:
            answer = bytes(flash[address:address + (arg[0] << 8 | arg[1])])
        elif cmd == 0x56:
            if arg[:2] == b"\xac\x80":
                flash[:] = b"\xff" * len(flash)
            elif arg[0] == 0xAC:
                bits[names[arg[:2]]] = arg[3]
            answer = bytes([bits.get(names.get(arg[:2]), 0)])
        os.write(master, b"\x14" + answer + b"\x10")
finally:
    os.remove(path)
