#!/usr/bin/env python3
# Stands in for a WhatsApp messaging gateway: appends each message it is sent (query string and
# request body) to a file, one line each with a timestamp, and answers 200 with a small JSON body.
import datetime, os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

PORT = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("WHATSAPP_GATEWAY_PORT", "18080"))
MESSAGES = os.environ.get("WHATSAPP_MESSAGES") or os.path.join(os.environ.get("TMPDIR") or "/tmp", "whatsapp-messages.txt")


class Gateway(BaseHTTPRequestHandler):
    def do_GET(self):
        self.take()

    def do_POST(self):
        self.take()

    def take(self):
        url = urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8", "replace")
        message = " ".join(" ".join(part.splitlines()) for part in (url.query, body) if part)
        with open(MESSAGES, "a", encoding="utf-8") as f:
            f.write(f"{datetime.datetime.now().isoformat(timespec='seconds')} {self.command} {url.path} {message}\n")
        reply = b'{"status":"sent"}'
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)


HTTPServer(("127.0.0.1", PORT), Gateway).serve_forever()
