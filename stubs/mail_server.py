#!/usr/bin/env python3
"""Stand-in for the e-mail web API that the registration mail is posted to (config.xml email/sendgrid).

A small local HTTP server: it accepts a JSON mail request (personalizations/from/content), refuses one
without an Authorization header (401) or with a body that is not JSON (400), and writes each accepted
message to the outbox folder as one JSON file. It sends nothing anywhere.
Usage: python3 stubs/mail_server.py [port=8025] [outbox=./outbox]
"""
import json
import os
import sys
import time
from http.server import BaseHTTPRequestHandler, HTTPServer

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8025
OUTBOX = sys.argv[2] if len(sys.argv) > 2 else "outbox"


class MailHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        if not self.headers.get("Authorization"):
            return self.answer(401, "missing Authorization header")
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            message = json.loads(body)
        except ValueError:
            return self.answer(400, "body is not JSON")
        os.makedirs(OUTBOX, exist_ok=True)
        name = os.path.join(OUTBOX, "%d.json" % time.time_ns())
        with open(name, "w", encoding="utf-8") as f:
            json.dump(message, f, ensure_ascii=False, indent=1)
        self.answer(202, "")

    def answer(self, code, text):
        self.send_response(code)
        self.end_headers()
        self.wfile.write(text.encode())


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", PORT), MailHandler).serve_forever()
