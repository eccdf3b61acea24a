"""Stand-in for the models mirror server, used for runs and tests.

Usage: python3 mirror.py [PORT] [DATAFILE]   (defaults: 8089, models.json beside this file)
Clients use it as an HTTP proxy; the host in the request URL is ignored.
"""
import json, os, struct, sys, zlib
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

TABLES = ("Item", "Mob", "Mirror")
DATA = {}


def sql_value(v):
    if v is None:
        return "NULL"
    if isinstance(v, (bool, int, float)):
        return str(int(v))
    return "'" + str(v).replace("'", "''") + "'"


def updates(since):
    lines = []
    for table in TABLES:
        for row in DATA.get(table, []):
            if since and datetime.strptime(row["LastUpdate"], "%Y-%m-%d %H:%M:%S") <= since:
                continue
            lines.append("REPLACE INTO %s (%s) VALUES (%s);" % (
                table, ", ".join(row), ", ".join(sql_value(v) for v in row.values())))
    return "\n".join(lines)


def png(width, height, rgb):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    raw = (b"\x00" + bytes(rgb) * width) * height
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


class Handler(BaseHTTPRequestHandler):
    def send(self, status, body=b"", ctype="text/plain; charset=utf-8"):
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query)
        parts = url.path.split("/")
        if url.path == "/Update/getUpdates.php":
            if "init" in query:
                return self.send(200, updates(None).encode())
            if "date" not in query:
                return self.send(400, b"missing init or date")
            try:
                since = datetime.strptime(query["date"][0], "%Y-%m-%d %H:%M:%S")
            except ValueError:
                return self.send(400, b"bad date")
            return self.send(200, updates(since).encode())
        if len(parts) == 3 and parts[0] == "" and parts[1] in ("items", "mobs") and parts[2].endswith(".png"):
            table, model_id = ("Item" if parts[1] == "items" else "Mob"), parts[2][:-4]
            if any(str(row["ModelId"]) == model_id for row in DATA.get(table, [])):
                h = zlib.crc32(model_id.encode())
                return self.send(200, png(64, 64, (h >> 16 & 255, h >> 8 & 255, h & 255)), "image/png")
        self.send(404, b"not found")

    def log_message(self, fmt, *args):
        sys.stderr.write("mirror: " + fmt % args + "\n")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "models.json")
    with open(path, encoding="utf-8") as f:
        DATA = json.load(f)
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
