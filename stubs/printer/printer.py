#!/usr/bin/env python3
"""Stand-in for the label printer (the device behind the CUPS queue VELNERIX_LP1's socket:// URI).

Usage: printer.py PORT DIR
Listens on 127.0.0.1:PORT only. Each connection that sends bytes is one job: its bytes are written
to DIR/jobs/NNNNNN.bin (6-digit counter, via .tmp and rename) before the connection is closed.
A connection whose first bytes are 1B 76 (status request) gets one status byte back: the hex in
DIR/status if that file exists (e.g. "08"), else 00. It interprets nothing else.
Prints "listening PORT" once ready.
"""
import os
import socketserver
import sys
import threading

PORT = int(sys.argv[1])
JOBS = os.path.join(sys.argv[2], "jobs")
STATUS_FILE = os.path.join(sys.argv[2], "status")
lock = threading.Lock()


def next_name():
    names = [n for n in os.listdir(JOBS) if n.endswith(".bin") and n[:-4].isdigit()]
    return os.path.join(JOBS, "%06d.bin" % (max([int(n[:-4]) for n in names], default=0) + 1))


class Job(socketserver.BaseRequestHandler):
    def handle(self):
        data = bytearray()
        answered = False
        while True:
            chunk = self.request.recv(65536)
            if not chunk:
                break
            data += chunk
            if not answered and len(data) >= 2 and data[:2] == b"\x1b\x76":
                answered = True
                try:
                    with open(STATUS_FILE) as f:
                        status = int(f.read().strip() or "0", 16)
                except OSError:
                    status = 0
                self.request.sendall(bytes([status]))
        if not data:
            return
        with lock:
            name = next_name()
            with open(name + ".tmp", "wb") as f:
                f.write(data)
            os.rename(name + ".tmp", name)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


os.makedirs(JOBS, exist_ok=True)
with Server(("127.0.0.1", PORT), Job) as server:
    print("listening %d" % PORT, flush=True)
    server.serve_forever()
