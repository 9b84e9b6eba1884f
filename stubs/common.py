"""Shared HTTP plumbing for the stand-ins in stubs/: a threaded JSON server on 127.0.0.1."""
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse


class Handler(BaseHTTPRequestHandler):
    """Routes METHOD /path to the server's routes: a list of (method, prefix, function)."""

    protocol_version = "HTTP/1.1"
    lock = threading.Lock()

    def log_message(self, format, *args):
        pass

    def body(self):
        raw = self.raw_body
        if "json" in (self.headers.get("Content-Type") or ""):
            return json.loads(raw or b"{}")
        return {k: v[0] for k, v in parse_qs(raw.decode()).items()}

    def send(self, status, payload, content_type="application/json"):
        data = payload if isinstance(payload, bytes) else (json.dumps(payload) if content_type == "application/json" else payload).encode()
        self.send_response(status)
        self.send_header("Content-Type", content_type + ("; charset=utf-8" if not isinstance(payload, bytes) else ""))
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def dispatch(self, method):
        # The whole body is read first, so a kept-alive connection's next request starts clean.
        length = int(self.headers.get("Content-Length") or 0)
        self.raw_body = self.rfile.read(length) if length else b""
        url = urlparse(self.path)
        self.query = {k: v[0] for k, v in parse_qs(url.query).items()}
        for route_method, prefix, function in self.server.routes:
            if route_method == method and (url.path == prefix or (prefix.endswith("/") and url.path.startswith(prefix))):
                with self.lock:
                    try:
                        return function(self, url.path[len(prefix):] if prefix.endswith("/") else "")
                    except Exception as ex:  # a stand-in's own fault answers 500 with its text
                        return self.send(500, {"error": str(ex)})
        self.send(404, {"errors": [{"code": "NOT_FOUND", "message": "Not found: " + url.path}]})

    def do_GET(self):
        self.dispatch("GET")

    def do_POST(self):
        self.dispatch("POST")

    def do_PUT(self):
        self.dispatch("PUT")

    def do_PATCH(self):
        self.dispatch("PATCH")


def serve(routes, default_port):
    port = int(sys.argv[1]) if len(sys.argv) > 1 else default_port
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    server.routes = routes
    print("listening on 127.0.0.1:%d" % port, flush=True)
    server.serve_forever()
