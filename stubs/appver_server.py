#!/usr/bin/env python3
"""Stand-in for the version-report server `updates.example` that IsSocket.HttpGet posts to.

Not the real server: it listens on 127.0.0.1 port 80, reads each `POST /appver.php` request,
appends the form fields it received (one JSON object a line) to the record file, and answers
200. Point `updates.example` at 127.0.0.1 in /etc/hosts so that HttpGet's ping and POST reach it.

    python3 stubs/appver_server.py [record-file]     (default: appver-record.txt)
"""
import json, socket, sys, time
from urllib.parse import parse_qsl

record = sys.argv[1] if len(sys.argv) > 1 else "appver-record.txt"
server = socket.create_server(("127.0.0.1", 80), reuse_port=False)
while True:
    conn, _ = server.accept()
    with conn:
        conn.settimeout(0.3)
        data = b""
        try:
            while b"\r\n\r\n" not in data:
                chunk = conn.recv(4096)
                if not chunk:
                    break
                data += chunk
            # The body is whatever arrives until the peer pauses.
            while True:
                chunk = conn.recv(4096)
                if not chunk:
                    break
                data += chunk
        except socket.timeout:
            pass
        head, _, body = data.partition(b"\r\n\r\n")
        lines = head.decode("latin-1").split("\r\n")
        fields = dict(parse_qsl(body.decode("cp932", "replace").strip(), keep_blank_values=True))
        with open(record, "a", encoding="utf-8") as out:
            out.write(json.dumps({"time": time.strftime("%Y-%m-%d %H:%M:%S"), "request": lines[0],
                                  "fields": fields}, ensure_ascii=False) + "\n")
        conn.sendall(b"HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 2\r\n\r\nOK")
