"""Stand-in of the professional-network web site and the enrichment service: the server.

Serves both hosts over HTTPS on 127.0.0.1:SITE_PORT (8443) with a throwaway self-signed
certificate, told apart by the Host header, and the members' pictures and websites over plain
HTTP on 127.0.0.1:PICTURE_PORT (8480). Chrome reaches it through --host-resolver-rules (see
stubs/run). Run: python3 stubs/site/server.py
"""
import glob
import http.cookies
import http.server
import importlib
import os
import ssl
import struct
import subprocess
import sys
import tempfile
import threading
import urllib.parse
import zlib

sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import core  # noqa: E402

for name in sorted(glob.glob(os.path.join(core.HERE, "screen_*.py"))):
    importlib.import_module(os.path.basename(name)[:-3])


class Handler(http.server.BaseHTTPRequestHandler):
    def log_message(self, fmt, *args):
        pass

    def do_GET(self):
        self.handle_request(b"")

    def do_POST(self):
        self.handle_request(self.rfile.read(int(self.headers.get("Content-Length") or 0)))

    def handle_request(self, body):
        host = (self.headers.get("Host") or "").split(":")[0]
        url = urllib.parse.urlsplit(self.path)
        cookies = {k: v.value for k, v in http.cookies.SimpleCookie(self.headers.get("Cookie") or "").items()}
        form = core.parse_form(body) if body else {}
        req = core.Request(host, self.command, url.path, urllib.parse.parse_qs(url.query, keep_blank_values=True), form, cookies)
        for r_host, pattern, methods, public, fn, query in core.ROUTES:
            match = pattern.match(url.path)
            if r_host == host and match and self.command in methods and (not query or query.search(url.query)):
                if not public and req.account is None:
                    login = "https://www.linkedin.com/uas/login" if host == core.LINKEDIN else "https://aeroleads.com/users/login"
                    result = core.redirect(login)
                else:
                    result = fn(req, *match.groups())
                break
        else:
            result = (404, {"Content-Type": "text/html"}, b"<html><body><h1>Not found</h1></body></html>", None)
        self.reply(*result)

    def reply(self, status, headers, data, cookie):
        self.send_response(status)
        for k, v in headers.items():
            self.send_header(k, v)
        if cookie:
            self.send_header("Set-Cookie", cookie)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def png(rgb, size=100):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xffffffff)
    raw = b"".join(b"\x00" + bytes(rgb) * size for _ in range(size))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", size, size, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


class PictureHandler(Handler):
    """Pictures (/pictures/<id>.png, one colour a member) and members' websites (/site/<id>)."""

    def handle_request(self, body):
        path = urllib.parse.urlsplit(self.path).path
        parts = path.strip("/").split("/")
        m = core.MEMBERS.get(parts[-1].replace(".png", "")) if len(parts) == 2 else None
        if m and parts[0] == "pictures" and m.get("picture"):
            h = zlib.crc32(m["id"].encode())
            self.reply(200, {"Content-Type": "image/png"}, png((h & 255, (h >> 8) & 255, (h >> 16) & 255)), None)
        elif m and parts[0] == "site" and m.get("website"):
            text = "<html><body><h1>%s</h1><p>Contact: %s</p></body></html>" % (core.esc(m["website"]), core.esc(m.get("website_email", "")))
            self.reply(200, {"Content-Type": "text/html"}, text.encode("utf-8"), None)
        else:
            self.reply(404, {"Content-Type": "text/plain"}, b"not found", None)


def main():
    folder = tempfile.mkdtemp()
    cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2", "-subj", "/CN=www.linkedin.com",
                    "-keyout", key, "-out", cert], check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    site = http.server.ThreadingHTTPServer(("127.0.0.1", core.SITE_PORT), Handler)
    site.socket = context.wrap_socket(site.socket, server_side=True)
    pictures = http.server.ThreadingHTTPServer(("127.0.0.1", core.PICTURE_PORT), PictureHandler)
    threading.Thread(target=pictures.serve_forever, daemon=True).start()
    for start in core.STARTERS:
        start()
    print("site on https://127.0.0.1:%d, pictures on http://127.0.0.1:%d, records in %s" % (core.SITE_PORT, core.PICTURE_PORT, core.RECORDS), flush=True)
    site.serve_forever()


if __name__ == "__main__":
    main()
