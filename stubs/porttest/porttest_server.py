#!/usr/bin/env python3
"""Stand-in for the SmartPower port-test server (porttest.example), for a machine with no way out.

Listens on the given ports (default 443 and 4444), plain HTTP/1.1 keeping connections open as web
servers do, and answers each GET with a short page congratulating on reaching the SmartPower
server through the port that the request came in on. Prints "ready" once it listens.
"""
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        port = self.server.server_address[1]
        body = ("<html><body><h1>Tebrikler!</h1><p>SmartPower sunucusuna %d portu "
                "üzerinden erişebiliyorsunuz.</p></body></html>" % port).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    ports = [int(p) for p in sys.argv[1:]] or [443, 4444]
    servers = [ThreadingHTTPServer(("0.0.0.0", port), Handler) for port in ports]
    for server in servers[1:]:
        threading.Thread(target=server.serve_forever, daemon=True).start()
    print("ready", flush=True)
    servers[0].serve_forever()


if __name__ == "__main__":
    main()
