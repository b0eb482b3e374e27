#!/usr/bin/env python3
"""Stand-in for the MX-5004V's boot loader on its serial line (the device can't be had).
Opens a pseudo-terminal in raw mode and links its far end at PORT, which the program opens
as its COM port; answers the boot loader's side of ISPUpdate.cs and keeps each bank's
64 KiB flash as FLASH_DIR/bank0.bin, bank1.bin, bank2.bin (erased bytes are 0xFF).
Usage: isp_device.py PORT FLASH_DIR"""
import os, pty, sys, tty

VERSION = b"ISP-STUB 1.0"
port, flash_dir = sys.argv[1], sys.argv[2]
os.makedirs(flash_dir, exist_ok=True)
for n in range(3):
    path = os.path.join(flash_dir, "bank%d.bin" % n)
    if not os.path.exists(path):
        with open(path, "wb") as f:
            f.write(b"\xff" * 0x10000)
master, slave = pty.openpty()
tty.setraw(slave)
if os.path.lexists(port):
    os.remove(port)
os.symlink(os.ttyname(slave), port)
print(port, flush=True)


def read(count):
    data = b""
    while len(data) < count:
        data += os.read(master, count - len(data))
    return data


bank, address = 0, 0
while True:
    cmd = read(1)[0]
    if cmd == 0x81:
        os.write(master, b"\x81")
    elif cmd == 0x87:
        os.write(master, b"\x87\x0b" + VERSION)
    elif cmd == 0x83:
        bank = read(1)[0]
        os.write(master, bytes([0x83, bank]))
    elif cmd == 0x84:
        m, l = read(2)
        address = m * 256 + l
        os.write(master, bytes([0x84, m, l]))
    elif cmd == 0x86:
        os.write(master, b"\x86")
        page = read(512)
        with open(os.path.join(flash_dir, "bank%d.bin" % bank), "r+b") as f:
            f.seek(address)
            f.write(page)
        os.write(master, b"\x5a")
