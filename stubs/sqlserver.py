#!/usr/bin/env python3
"""STAND-IN for Microsoft SQL Server, for running and testing the program on a machine without one.

It listens on 127.0.0.1, speaks the part of TDS 7.4 that System.Data.SqlClient uses for a SQL
login, plain statements (SQL_BATCH) and parameterised ones (RPC sp_executesql), and hands each
statement to SQLite: one SQLite file a database, FOLDER/NAME.db, picked by the login's database.
Rows come from that file. It is not SQL Server: the SQL must be SQL that SQLite also takes.

    python3 stubs/sqlserver.py PORT FOLDER [--user sa] [--password Vega.1234]
                                           [--create NAME SCHEMA.sql]

--create makes FOLDER/NAME.db from the schema file when it does not exist yet, then serves.
"""
import argparse
import os
import socketserver
import sqlite3
import struct
import sys

PAKET_BOYU = 4096
# Latin1_General_CI_AS: LCID 1033, flags, version, sort id.
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
KOMUTLAR = {"SELECT": 0xC1, "INSERT": 0xC3, "DELETE": 0xC4, "UPDATE": 0xC5}


def b_varchar(metin):
    veri = metin.encode("utf-16-le")
    return bytes([len(metin)]) + veri


def us_varchar(metin):
    return struct.pack("<H", len(metin)) + metin.encode("utf-16-le")


def done(token, durum, komut=0, satir=0):
    return struct.pack("<BHHQ", token, durum, komut, satir)


def hata(numara, mesaj, sinif=16, durum=1):
    govde = struct.pack("<iBB", numara, durum, sinif) + us_varchar(mesaj) + b_varchar("stand-in") + b_varchar("") + struct.pack("<i", 1)
    return struct.pack("<BH", 0xAA, len(govde)) + govde


def envchange(tur, yeni, eski=b"\x00"):
    govde = bytes([tur]) + yeni + eski
    return struct.pack("<BH", 0xE3, len(govde)) + govde


def sutun_turu(degerler):
    """The TDS type of a result column, from the values SQLite returned for it."""
    dolu = [d for d in degerler if d is not None]
    if dolu and all(isinstance(d, int) for d in dolu):
        return "int" if all(-2**31 <= d < 2**31 for d in dolu) else "bigint"
    if dolu and all(isinstance(d, (int, float)) for d in dolu):
        return "float"
    return "nvarchar"


def sutun_bilgisi(tur):
    if tur == "int":
        return bytes([0x26, 4])
    if tur == "bigint":
        return bytes([0x26, 8])
    if tur == "float":
        return bytes([0x6D, 8])
    return bytes([0xE7]) + struct.pack("<H", 8000) + COLLATION


def sutun_degeri(tur, deger):
    if deger is None:
        return b"\xff\xff" if tur == "nvarchar" else b"\x00"
    if tur == "int":
        return b"\x04" + struct.pack("<i", deger)
    if tur == "bigint":
        return b"\x08" + struct.pack("<q", deger)
    if tur == "float":
        return b"\x08" + struct.pack("<d", float(deger))
    veri = str(deger).encode("utf-16-le")
    return struct.pack("<H", len(veri)) + veri


class Okuyucu:
    """Reads the values of an RPC request in order."""

    def __init__(self, veri, konum=0):
        self.veri, self.konum = veri, konum

    def al(self, n):
        parca = self.veri[self.konum:self.konum + n]
        self.konum += n
        return parca

    def sayi(self, bicim):
        return struct.unpack("<" + bicim, self.al(struct.calcsize(bicim)))[0]

    def parametre(self):
        ad = self.al(self.sayi("B") * 2).decode("utf-16-le")
        self.sayi("B")  # status flags
        tur = self.sayi("B")
        if tur == 0x26:  # INTN
            self.sayi("B")
            uzunluk = self.sayi("B")
            return ad, int.from_bytes(self.al(uzunluk), "little", signed=True) if uzunluk else None
        if tur in (0xE7, 0xEF):  # NVARCHAR, NCHAR
            en_fazla = self.sayi("H")
            self.al(5)
            if en_fazla != 0xFFFF:
                uzunluk = self.sayi("H")
                return ad, None if uzunluk == 0xFFFF else self.al(uzunluk).decode("utf-16-le")
            if self.sayi("Q") == 0xFFFFFFFFFFFFFFFF:
                return ad, None
            veri = b""
            while True:
                parca = self.sayi("I")
                if parca == 0:
                    return ad, veri.decode("utf-16-le")
                veri += self.al(parca)
        raise ValueError("Desteklenmeyen parametre türü: 0x%02X" % tur)


class Baglanti(socketserver.BaseRequestHandler):
    def paket_oku(self):
        """One whole message: its type and its data, over as many packets as it takes."""
        tur, veri = None, b""
        while True:
            baslik = self.tam_oku(8)
            if baslik is None:
                return None, None
            tur, durum, uzunluk = struct.unpack(">BBH", baslik[:4])
            veri += self.tam_oku(uzunluk - 8) or b""
            if durum & 0x01:
                return tur, veri

    def tam_oku(self, n):
        veri = b""
        while len(veri) < n:
            parca = self.request.recv(n - len(veri))
            if not parca:
                return None
            veri += parca
        return veri

    def gonder(self, veri):
        parcalar = [veri[i:i + PAKET_BOYU - 8] for i in range(0, len(veri), PAKET_BOYU - 8)] or [b""]
        for i, parca in enumerate(parcalar):
            durum = 0x01 if i == len(parcalar) - 1 else 0x00
            self.request.sendall(struct.pack(">BBHHBB", 0x04, durum, len(parca) + 8, 0, i + 1, 0) + parca)

    def handle(self):
        self.db = None
        while True:
            tur, veri = self.paket_oku()
            if tur is None:
                break
            if tur == 0x12:
                self.gonder(self.prelogin())
            elif tur == 0x10:
                cevap, tamam = self.login(veri)
                self.gonder(cevap)
                if not tamam:
                    break
            elif tur == 0x01:
                sql = veri[struct.unpack("<I", veri[:4])[0]:].decode("utf-16-le")
                self.gonder(self.calistir(sql, {}, False))
            elif tur == 0x03:
                self.gonder(self.rpc(veri))
            elif tur == 0x06:
                self.gonder(done(0xFD, 0x20))
        if self.db:
            self.db.close()

    def prelogin(self):
        # VERSION, ENCRYPTION (NOT_SUP, so the login is not wrapped in TLS), INSTOPT, MARS.
        secenekler = [(0x00, bytes([16, 0, 0, 0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x04, b"\x00")]
        konum = len(secenekler) * 5 + 1
        baslik, veri = b"", b""
        for kod, deger in secenekler:
            baslik += struct.pack(">BHH", kod, konum + len(veri), len(deger))
            veri += deger
        return baslik + b"\xff" + veri

    def login(self, veri):
        def metin(yer):
            konum, uzunluk = struct.unpack("<HH", veri[yer:yer + 4])
            return veri[konum:konum + uzunluk * 2]

        paket_boyu = struct.unpack("<I", veri[8:12])[0]
        kullanici = metin(40).decode("utf-16-le")
        # The password is sent with each byte's nibbles swapped and then XORed with 0xA5.
        sifre = bytes(((b ^ 0xA5) >> 4) | (((b ^ 0xA5) & 0x0F) << 4) for b in metin(44)).decode("utf-16-le")
        veritabani = metin(68).decode("utf-16-le") or "master"

        if kullanici != self.server.kullanici or sifre != self.server.sifre:
            return hata(18456, "Login failed for user '%s'." % kullanici, 14) + done(0xFD, 0x02), False
        dosya = os.path.join(self.server.klasor, veritabani + ".db")
        if not os.path.exists(dosya):
            mesaj = 'Cannot open database "%s" requested by the login. The login failed.' % veritabani
            return hata(4060, mesaj, 11) + done(0xFD, 0x02), False

        self.db = sqlite3.connect(dosya, isolation_level=None, check_same_thread=False)
        ack = bytes([1, 0x74, 0, 0, 4]) + b_varchar("Microsoft SQL Server") + bytes([16, 0, 0, 0])
        return (envchange(1, b_varchar(veritabani))
                + envchange(7, bytes([5]) + COLLATION)
                + envchange(4, b_varchar(str(paket_boyu)), b_varchar(str(PAKET_BOYU)))
                + struct.pack("<BH", 0xAD, len(ack)) + ack
                + done(0xFD, 0x00)), True

    def rpc(self, veri):
        oku = Okuyucu(veri, struct.unpack("<I", veri[:4])[0])
        if oku.sayi("H") != 0xFFFF or oku.sayi("H") != 10:
            return hata(2812, "Only sp_executesql is served by the stand-in.") + done(0xFE, 0x02)
        oku.sayi("H")  # option flags
        try:
            sql = oku.parametre()[1]
            oku.parametre()  # the declaration of the parameters
            degerler = {}
            while oku.konum < len(veri):
                ad, deger = oku.parametre()
                degerler[ad.lstrip("@")] = deger
        except ValueError as e:
            return hata(50000, str(e)) + done(0xFE, 0x02)
        return self.calistir(sql, degerler, True)

    def calistir(self, sql, degerler, rpc):
        try:
            imlec = self.db.execute(sql, degerler)
            satirlar = imlec.fetchall()
        except sqlite3.Error as e:
            return hata(50000, str(e)) + done(0xFE if rpc else 0xFD, 0x02)

        cevap = b""
        komut = KOMUTLAR.get(sql.lstrip().split(None, 1)[0].upper() if sql.strip() else "", 0)
        if imlec.description:
            turler = [sutun_turu([s[i] for s in satirlar]) for i in range(len(imlec.description))]
            cevap += struct.pack("<BH", 0x81, len(turler))
            for tur, sutun in zip(turler, imlec.description):
                cevap += struct.pack("<IH", 0, 0x0001) + sutun_bilgisi(tur) + b_varchar(sutun[0])
            for satir in satirlar:
                cevap += b"\xd1" + b"".join(sutun_degeri(t, d) for t, d in zip(turler, satir))
            sayi = len(satirlar)
        else:
            sayi = imlec.rowcount
        durum = 0x10 if sayi >= 0 else 0x00
        if not rpc:
            return cevap + done(0xFD, durum, komut, max(sayi, 0))
        return (cevap + done(0xFF, durum | 0x01, komut, max(sayi, 0))
                + struct.pack("<Bi", 0x79, 0) + done(0xFE, 0x00, 0xE0))


def main():
    ap = argparse.ArgumentParser(description="SQL Server stand-in over SQLite")
    ap.add_argument("port", type=int)
    ap.add_argument("klasor", metavar="FOLDER")
    ap.add_argument("--user", default="sa")
    ap.add_argument("--password", default="Vega.1234")
    ap.add_argument("--create", nargs=2, metavar=("NAME", "SCHEMA"))
    a = ap.parse_args()

    os.makedirs(a.klasor, exist_ok=True)
    if a.create:
        dosya = os.path.join(a.klasor, a.create[0] + ".db")
        if not os.path.exists(dosya):
            with open(a.create[1], encoding="utf-8") as f, sqlite3.connect(dosya) as db:
                db.executescript(f.read())

    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    sunucu = socketserver.ThreadingTCPServer(("127.0.0.1", a.port), Baglanti)
    sunucu.klasor, sunucu.kullanici, sunucu.sifre = a.klasor, a.user, a.password
    print("SQL Server stand-in listening on 127.0.0.1:%d, databases in %s" % (a.port, a.klasor), flush=True)
    sunucu.serve_forever()


if __name__ == "__main__":
    sys.exit(main())
