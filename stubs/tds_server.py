#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server, for ElviLio's SQL Server mode (IsDB's SQLsv branches).

Not SQL Server: a small TDS 7.4 listener on 127.0.0.1:1433 that Mono's managed SqlClient can log
in to without encryption. Each database is a SQLite file in DATA-DIR; each SQL batch is
translated from what IsDB and Form2 send (create database, Form2's SQLsv create table, top N,
[dbo]. prefixes, several statements a batch) and run there. Rows come back with every column as
NVARCHAR; a failing statement comes back as an ERROR token. BeginTransaction, Commit and Rollback
map to SQLite transactions. Any user name and password are accepted.

    python3 stubs/tds_server.py DATA-DIR [PORT]
"""
import os, re, socketserver, sqlite3, struct, sys, threading

DATA = sys.argv[1] if len(sys.argv) > 1 else "tds-data"
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 1433
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])   # Latin1_General_CI_AS


def bvarchar(s):
    return bytes([len(s)]) + s.encode("utf-16-le")


def usvarchar(s):
    return struct.pack("<H", len(s)) + s.encode("utf-16-le")


def token(kind, body):
    return bytes([kind]) + struct.pack("<H", len(body)) + body


def envchange(kind, new, old):
    return token(0xE3, bytes([kind]) + new + old)


def done(status, count=0, cmd=0):
    return b"\xFD" + struct.pack("<HHQ", status, cmd, count)


def error(message, number=50000):
    body = struct.pack("<iBB", number, 1, 16) + usvarchar(message) + bvarchar("tds_server") + bvarchar("") + struct.pack("<i", 1)
    return token(0xAA, body)


def split(sql):
    """Statements of a batch, split at semicolons outside quotes and brackets."""
    out, cur, quote = [], "", None
    for ch in sql:
        if quote:
            quote = None if ch == quote else quote
        elif ch in "'[":
            quote = "'" if ch == "'" else "]"
        elif ch == ";":
            out.append(cur)
            cur = ""
            continue
        cur += ch
    return [s.strip() for s in out + [cur] if s.strip()]


def translate(stmt):
    """T-SQL as IsDB and Form2 write it, to SQLite."""
    stmt = re.sub(r"\[\w+\]\.\[dbo\]\.|\[dbo\]\.", "", stmt)
    stmt = re.sub(r"\[(nvarchar|int|tinyint|bigint|datetime)\]", r"\1", stmt, flags=re.I)
    stmt = re.sub(r"bigint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+NOT NULL\s+PRIMARY KEY",
                  "INTEGER PRIMARY KEY AUTOINCREMENT", stmt, flags=re.I)
    stmt = re.sub(r"getdate\(\)", "CURRENT_TIMESTAMP", stmt, flags=re.I)
    stmt = re.sub(r"CREATE\s+NONCLUSTERED\s+INDEX", "CREATE INDEX", stmt, flags=re.I)
    top = re.match(r"(?is)select\s+top\s+(\d+)\s+(.*)$", stmt)
    if top:
        stmt = "select " + top.group(2) + " limit " + top.group(1)
    return stmt


class Session(socketserver.BaseRequestHandler):
    def read_message(self):
        kind, data, status = None, b"", 0
        while not status & 0x01:
            head = self.recv(8)
            if not head:
                return None, None, 0
            kind, status, length = head[0], head[1], struct.unpack(">H", head[2:4])[0]
            data += self.recv(length - 8)
        return kind, data, status

    def recv(self, n):
        buf = b""
        while len(buf) < n:
            chunk = self.request.recv(n - len(buf))
            if not chunk:
                return buf
            buf += chunk
        return buf

    def send(self, payload, kind=0x04):
        size = 4088
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for i, chunk in enumerate(chunks):
            last = i == len(chunks) - 1
            self.request.sendall(struct.pack(">BBHHBB", kind, 1 if last else 0, len(chunk) + 8, 0, i + 1, 0) + chunk)

    def handle(self):
        self.db, self.xact = None, 0
        while True:
            kind, data, status = self.read_message()
            if kind is None:
                break
            if kind == 0x12:
                self.prelogin()
            elif kind == 0x10:
                self.login(data)
            elif kind == 0x01:
                skip = struct.unpack("<I", data[:4])[0]
                self.send(self.batch(data[skip:].decode("utf-16-le")))
            elif kind == 0x0E:
                skip = struct.unpack("<I", data[:4])[0]
                self.send(self.transaction(struct.unpack("<H", data[skip:skip + 2])[0]))
            elif kind == 0x06:
                self.send(done(0x20))
        if self.db:
            self.db.close()

    def prelogin(self):
        options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x03, b""), (0x04, b"\x00")]
        offset, head, body = 5 * len(options) + 1, b"", b""
        for kind, value in options:
            head += struct.pack(">BHH", kind, offset + len(body), len(value))
            body += value
        self.send(head + b"\xFF" + body)

    def login(self, data):
        at, count = struct.unpack("<HH", data[68:72])
        name = data[at:at + count * 2].decode("utf-16-le") or "master"
        path = os.path.join(DATA, name + ".db")
        if name != "master" and not os.path.exists(path):
            self.send(error('Cannot open database "%s" requested by the login. The login failed.' % name, 4060) + done(0x02))
            return
        self.db = sqlite3.connect(path, isolation_level=None, timeout=10, check_same_thread=False)
        self.db.execute("PRAGMA journal_mode=WAL")
        ack = b"\x01" + bytes([0x74, 0, 0, 0x04]) + bvarchar("tds_server") + bytes([15, 0, 0x07, 0xD0])
        self.send(envchange(1, bvarchar(name), bvarchar("master"))
                  + envchange(7, bytes([5]) + COLLATION, b"\x00")
                  + token(0xAD, ack) + envchange(4, bvarchar("4096"), bvarchar("4096")) + done(0))

    def batch(self, sql):
        out = b""
        for stmt in split(sql):
            try:
                create = re.match(r"(?i)create\s+database\s+\[?(\w+)\]?$", stmt)
                if create:
                    path = os.path.join(DATA, create.group(1) + ".db")
                    if os.path.exists(path):
                        raise sqlite3.Error("Database '%s' already exists. Choose a different database name." % create.group(1))
                    sqlite3.connect(path).close()
                    out += done(0x01)
                    continue
                cur = self.db.execute(translate(stmt))
                if cur.description:
                    rows = cur.fetchall()
                    meta = struct.pack("<H", len(cur.description))
                    for col in cur.description:
                        meta += struct.pack("<IHBH", 0, 0x0001, 0xE7, 8000) + COLLATION + bvarchar(col[0])
                    out += b"\x81" + meta
                    for row in rows:
                        out += b"\xD1" + b"".join(b"\xFF\xFF" if v is None else
                                                  struct.pack("<H", len(str(v)) * 2) + str(v).encode("utf-16-le") for v in row)
                    out += done(0x11, len(rows), 0xC1)
                else:
                    out += done(0x11 if cur.rowcount >= 0 else 0x01, max(cur.rowcount, 0))
            except sqlite3.Error as e:
                return out + error(str(e)) + done(0x02)
        return out + done(0)

    def transaction(self, request):
        descriptor = struct.pack("<Q", self.xact)
        if request == 5:
            self.db.execute("BEGIN")
            self.xact += 1
            return envchange(8, b"\x08" + struct.pack("<Q", self.xact), b"\x00") + done(0)
        self.db.execute("COMMIT" if request == 7 else "ROLLBACK")
        return envchange(9 if request == 7 else 10, b"\x00", b"\x08" + descriptor) + done(0)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    os.makedirs(DATA, exist_ok=True)
    Server(("127.0.0.1", PORT), Session).serve_forever()
