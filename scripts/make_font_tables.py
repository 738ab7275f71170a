#!/usr/bin/env python3
"""Generates the printer font tables that LayoutDesigner2.FontData reads, from the bitmap
fonts of Debian's xfonts-base (X.Org misc fonts, /usr/share/fonts/X11/misc):
  12x24.pcf.gz / 8x16.pcf.gz      ASCII 0x20-0x7E (public domain)
  12x24rk.pcf.gz / 8x16rk.pcf.gz  JIS X 0201 katakana 0xA1-0xDF (Sony)
  jiskan24.pcf.gz / jiskan16.pcf.gz  JIS X 0208 rows 0x21-0x7E (JIS X 9052 / 9051)
Run by hand (needs python3 and xfonts-base); it writes into LayoutDesigner2/Resources/:
  font24_katakana1.bin   (code - 0x20) * 48: 24 rows of 16 bits big-endian, bit 15 = left dot
  font16_katakana1.bin   (code - 0x20) * 16: 16 rows of 8 bits, bit 7 = left dot
  Printer_Cgrom24GM.bin  24 dots at (row - 0x21) * 94 * 96 + (cell - 0x21) * 96: 24 rows of
                         4 bytes, bits 23..0 of bytes 0-2; 16 dots at 0x19E300 + (row - 0x21) * 94 * 32
                         + (cell - 0x21) * 32: 16 rows of 16 bits. Rows the fonts lack stay blank.
"""
import gzip
import os
import struct

FONTS = '/usr/share/fonts/X11/misc'
OUT = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'LayoutDesigner2', 'Resources')


def read_pcf(name):
    """Returns {encoding: rows} with every glyph placed in its font's cell (rows are ints, MSB = left)."""
    data = gzip.open(os.path.join(FONTS, name + '.pcf.gz')).read()
    count = struct.unpack_from('<i', data, 4)[0]
    tables = {}
    for i in range(count):
        typ, fmt, size, off = struct.unpack_from('<4i', data, 8 + 16 * i)
        tables[typ] = off

    def table(typ):
        off = tables[typ]
        fmt = struct.unpack_from('<i', data, off)[0]
        return fmt, ('>' if fmt & 4 else '<'), off + 4

    fmt, e, p = table(0x100 if 0x100 in tables else 2)          # (BDF) accelerators
    ascent, descent = struct.unpack_from(e + '2i', data, p + 8)
    fmt, e, p = table(4)                                        # metrics
    metrics = []
    if fmt & 0x100:
        n = struct.unpack_from(e + 'h', data, p)[0]
        for i in range(n):
            metrics.append([b - 0x80 for b in data[p + 2 + 5 * i:p + 7 + 5 * i]])
    else:
        n = struct.unpack_from(e + 'i', data, p)[0]
        metrics = [struct.unpack_from(e + '5h', data, p + 4 + 12 * i) for i in range(n)]
    fmt, e, p = table(8)                                        # bitmaps
    n = struct.unpack_from(e + 'i', data, p)[0]
    offsets = struct.unpack_from(e + '%di' % n, data, p + 4)
    bits = p + 4 + 4 * n + 16
    pad, msb_bit, unit = 1 << (fmt & 3), fmt & 8, 1 << ((fmt >> 4) & 3)
    fmt, e, p = table(32)                                       # encodings
    min2, max2, min1, max1 = struct.unpack_from(e + '4h', data, p)
    width = max2 - min2 + 1
    glyphs = {}
    for b1 in range(min1, max1 + 1):
        for b2 in range(min2, max2 + 1):
            g = struct.unpack_from(e + 'H', data, p + 10 + 2 * ((b1 - min1) * width + b2 - min2))[0]
            if g == 0xFFFF:
                continue
            lsb, rsb, adv, asc, desc = metrics[g][:5]
            w = rsb - lsb
            stride = ((w + 7) // 8 + pad - 1) // pad * pad
            rows = [0] * (ascent + descent)
            for y in range(asc + desc):
                raw = bytearray(data[bits + offsets[g] + y * stride:bits + offsets[g] + (y + 1) * stride])
                if unit > 1 and (e == '>') != bool(msb_bit):
                    for k in range(0, stride, unit):
                        raw[k:k + unit] = raw[k:k + unit][::-1]
                if not msb_bit:
                    raw = bytearray(int('{:08b}'.format(b)[::-1], 2) for b in raw)
                v = int.from_bytes(raw, 'big') >> (stride * 8 - w)
                top = ascent - asc + y
                if 0 <= top < len(rows):
                    shift = adv - w - lsb
                    rows[top] = v << shift if shift >= 0 else v >> -shift
            glyphs[(b1 << 8) | b2] = (adv, rows)
    return glyphs


def ank(ascii_font, kana_font, cell_w, row_bytes):
    out = bytearray()
    a, k = read_pcf(ascii_font), read_pcf(kana_font)
    for code in range(0x20, 0x100):
        g = a.get(code) if code < 0x7F else k.get(code) if 0xA1 <= code <= 0xDF else None
        for row in (g[1] if g else [0] * cell_w * 2):
            out += (row << (row_bytes * 8 - cell_w)).to_bytes(row_bytes, 'big')
    return out


def kanji():
    out = bytearray(0x19E300 + 188 * 94 * 32)
    for name, base, size, row_bytes, stride in (('jiskan24', 0, 24, 4, 96), ('jiskan16', 0x19E300, 16, 2, 32)):
        for code, (adv, rows) in read_pcf(name).items():
            r, c = code >> 8, code & 0xFF
            if not (0x21 <= r <= 0x7E and 0x21 <= c <= 0x7E):
                continue
            p = base + ((r - 0x21) * 94 + c - 0x21) * stride
            for y, v in enumerate(rows[:size]):
                out[p + y * row_bytes:p + (y + 1) * row_bytes] = (v << (row_bytes * 8 - size)).to_bytes(row_bytes, 'big')
    return out


if __name__ == '__main__':
    for name, table in (('font24_katakana1', ank('12x24', '12x24rk', 12, 2)),
                        ('font16_katakana1', ank('8x16', '8x16rk', 8, 1)),
                        ('Printer_Cgrom24GM', kanji())):
        with open(os.path.join(OUT, name + '.bin'), 'wb') as f:
            f.write(table)
        print(name, len(table))
