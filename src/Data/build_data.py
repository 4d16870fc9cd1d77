#!/usr/bin/env python3
"""Makes the program's data files from the plain sources beside this script (run by the build,
target BuildData in DrariLin.csproj):

    build_data.py OUT_DIR DB_FILE

  DB_FILE                    the database made from data.sql (SQLite, page size 4096, so its
                             size is a multiple of the AES block); the build encrypts it to
                             OUT_DIR/mfcdb.dll, and the profiles *.xml to OUT_DIR/LC_DB/*.dll
  OUT_DIR/LC_Data/upgradeData.dat, OUT_DIR/LC_Data/LOCK_APP_0006.bin
                             packed files in the format Tools.GetFileOne reads
  OUT_DIR/image/DrariLin/*.bmp, OUT_DIR/image/Diagram/*.bmp
                             blank placeholders: main window backgrounds and the wiring diagrams
                             that the database names
"""
import os
import sqlite3
import struct
import sys

HERE = os.path.dirname(os.path.abspath(__file__))

# Packed files: (file, name inside, content). Flows.DeviceCheck reads the hardware version from
# the name's last four hex digits before the dot; the device stand-in reads the adapter's
# application number the same way.
PACKS = [
    ("LC_Data/upgradeData.dat", "DrariLin0120.bin", b"DrariLin programmer application, hardware 0120\n"),
    ("LC_Data/LOCK_APP_0006.bin", "LOCK_APP_0006.bin", b"DrariLin adapter application 0006\n"),
]

BACKGROUNDS = [("bg1.bmp", (0x20, 0x40, 0x80)), ("bg2.bmp", (0x40, 0x80, 0x20))]


def crc16(data):
    """CRC16 Modbus (poly 0xA001, init 0xFFFF), as CommTools.CRC."""
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def pack(name, data):
    """Count (4 bytes), one 532-byte entry (name in 260 bytes of UTF-16, address, length, CRC16,
    all little-endian; the rest zero), then the data; the address counts from the data's start."""
    entry = name.encode("utf-16-le").ljust(260, b"\0") + struct.pack("<iiI", 0, len(data), crc16(data))
    return struct.pack("<i", 1) + entry.ljust(532, b"\0") + data


def bmp(rgb, width=16, height=16):
    """A 24-bit BMP of one colour."""
    row = bytes((rgb[2], rgb[1], rgb[0])) * width
    row += b"\0" * (-len(row) % 4)
    pixels = row * height
    return (b"BM" + struct.pack("<IHHI", 54 + len(pixels), 0, 0, 54)
            + struct.pack("<IiiHHIIiiII", 40, width, height, 1, 24, 0, len(pixels), 2835, 2835, 0, 0)
            + pixels)


def write(path, data):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "wb") as f:
        f.write(data)


def main(out_dir, db_file):
    if os.path.exists(db_file):
        os.remove(db_file)
    os.makedirs(os.path.dirname(os.path.abspath(db_file)), exist_ok=True)
    db = sqlite3.connect(db_file)
    with open(os.path.join(HERE, "data.sql"), encoding="utf-8") as f:
        db.executescript(f.read())
    db.commit()
    diagrams = set()
    for table in ("ODO", "SRS", "ECU", "IC", "MCU"):
        diagrams.update(r[0] for r in db.execute("SELECT DISTINCT 接线图 FROM " + table))
    db.close()
    if os.path.getsize(db_file) % 16:
        sys.exit("database size is not a multiple of 16")

    for path, name, data in PACKS:
        write(os.path.join(out_dir, path), pack(name, data))
    for name, rgb in BACKGROUNDS:
        write(os.path.join(out_dir, "image", "DrariLin", name), bmp(rgb))
    for name in sorted(diagrams):
        write(os.path.join(out_dir, "image", "Diagram", name), bmp((0xFF, 0xFF, 0xFF)))


if __name__ == "__main__":
    main(sys.argv[1], sys.argv[2])
