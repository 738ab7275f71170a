#!/usr/bin/env python3
# Stand-in for the SQRC web service (JWT issue and licence check) that SqrcData.GetJWT and
# SqrcData.GetLicense post to; the real service cannot be reached here. Listens on 127.0.0.1 only.
# POST /jwt     -> {"token": "stand-in"}  (a token; Barcode2dForm reads "token")
# POST /license -> {"license": "NG", ...} (the licence is ALWAYS refused)
# Anything else -> 404. There is no SQRC encoder (/v3/SQRC) here.
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if self.path == "/jwt":
            body = {"token": "stand-in"}
        elif self.path == "/license":
            body = {"license": "NG", "message": "no licence (stand-in)"}
        else:
            self.send_error(404)
            return
        data = json.dumps(body).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
