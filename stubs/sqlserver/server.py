#!/usr/bin/env python3
"""Stand-in for SQL Server, for running TechEDWS on a machine without one.

A small TDS server on 127.0.0.1:14330 that speaks just what System.Data.SqlClient sends for
wsCustomers.SearchCustomers: PRELOGIN (encryption not supported, so LOGIN7 comes in clear), LOGIN7
(any login is accepted) and the RPC that a SqlCommand with parameters becomes (sp_executesql).
The SQL text is run with its parameter values on SQLite, over a Northwind Customers table seeded
from customers.csv beside this file (an empty field is NULL); the rows go back as NVARCHAR columns.
"""
import csv
import os
import socketserver
import sqlite3
import struct

PORT = 14330
DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "customers.csv")
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General, CI_AS
NVARCHAR, PRELOGIN, LOGIN7, RPC, REPLY = 0xE7, 0x12, 0x10, 0x03, 0x04


def seeded():
    db = sqlite3.connect(":memory:")
    with open(DATA, encoding="utf-8", newline="") as f:
        rows = list(csv.reader(f))
    names = ", ".join(rows[0])
    db.execute("create table Customers (%s)" % names)
    db.executemany("insert into Customers (%s) values (%s)" % (names, ", ".join("?" * len(rows[0]))),
                   [[v if v else None for v in row] for row in rows[1:]])
    return db


def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def env_change(kind, new, old):
    body = bytes([kind]) + new + old
    return struct.pack("<BH", 0xE3, len(body)) + body


def done(count=None):
    status, command = (0x10, 0xC1) if count is not None else (0, 0)
    return struct.pack("<BHHQ", 0xFD, status, command, count or 0)


class Reader:
    def __init__(self, data):
        self.data, self.pos = data, 0

    def take(self, n):
        self.pos += n
        return self.data[self.pos - n:self.pos]

    def unpack(self, fmt):
        return struct.unpack(fmt, self.take(struct.calcsize(fmt)))[0]

    def text(self, chars):
        return self.take(chars * 2).decode("utf-16-le")

    def value(self):
        """TYPE_INFO and value of one RPC parameter: NVARCHAR, the type SqlClient sends here."""
        kind = self.unpack("B")
        if kind != NVARCHAR:
            raise ValueError("parameter type 0x%02X is not served by this stand-in" % kind)
        self.take(2 + 5)  # max length, collation
        size = self.unpack("<H")
        return None if size == 0xFFFF else self.take(size).decode("utf-16-le")


def run_rpc(db, payload):
    message = Reader(payload)
    message.take(message.unpack("<I") - 4)  # ALL_HEADERS, its length counting itself
    name_length = message.unpack("<H")
    procedure = message.unpack("<H") if name_length == 0xFFFF else message.text(name_length)
    if procedure not in (10, "sp_executesql"):
        raise ValueError("only sp_executesql is served by this stand-in")
    message.take(2)  # option flags
    values = []
    while message.pos < len(payload):
        name = message.text(message.unpack("B"))
        message.take(1)  # status flags
        values.append((name, message.value()))
    sql = values[0][1]
    cursor = db.execute(sql, {name.lstrip("@"): value for name, value in values[2:]})
    columns = [d[0] for d in cursor.description]
    out = struct.pack("<BH", 0x81, len(columns))
    for column in columns:
        out += struct.pack("<IHBH", 0, 0x0001, NVARCHAR, 8000) + COLLATION + b_varchar(column)
    rows = cursor.fetchall()
    for row in rows:
        out += b"\xD1"
        for value in row:
            if value is None:
                out += b"\xFF\xFF"
            else:
                data = str(value).encode("utf-16-le")
                out += struct.pack("<H", len(data)) + data
    return out + done(len(rows))


class Session(socketserver.BaseRequestHandler):
    def receive(self):
        """One whole message: its packets up to the one whose status says end of message."""
        kind, payload = None, b""
        while True:
            header = self.read(8)
            if not header:
                return None, None
            kind, status, length = struct.unpack(">BBH", header[:4])
            payload += self.read(length - 8)
            if status & 0x01:
                return kind, payload

    def read(self, n):
        data = b""
        while len(data) < n:
            part = self.request.recv(n - len(data))
            if not part:
                return b""
            data += part
        return data

    def send(self, payload):
        size = 4096 - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for i, chunk in enumerate(chunks):
            last = 1 if i == len(chunks) - 1 else 0
            self.request.sendall(struct.pack(">BBHHBB", REPLY, last, len(chunk) + 8, 0, i + 1, 0) + chunk)

    def handle(self):
        db = seeded()
        while True:
            kind, payload = self.receive()
            if kind is None:
                return
            if kind == PRELOGIN:
                # VERSION 15.0, ENCRYPTION not supported, INSTOPT matched, MARS off
                options = [(0, bytes([15, 0, 0, 0, 0, 0])), (1, b"\x02"), (2, b"\x00"), (4, b"\x00")]
                offset, head, body = 5 * len(options) + 1, b"", b""
                for token, data in options:
                    head += struct.pack(">BHH", token, offset + len(body), len(data))
                    body += data
                self.send(head + b"\xFF" + body)
            elif kind == LOGIN7:
                ack = bytes([1]) + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar("Stand-in") + bytes([15, 0, 0, 0])
                self.send(env_change(1, b_varchar("Northwind"), b_varchar("master"))
                          + env_change(7, bytes([5]) + COLLATION, b"\x00")
                          + env_change(4, b_varchar("4096"), b_varchar("4096"))
                          + struct.pack("<BH", 0xAD, len(ack)) + ack + done())
            elif kind == RPC:
                self.send(run_rpc(db, payload))
            else:
                raise ValueError("message type 0x%02X is not served by this stand-in" % kind)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    with Server(("127.0.0.1", PORT), Session) as server:
        server.serve_forever()
