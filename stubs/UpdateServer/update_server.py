#!/usr/bin/env python3
# Stand-in for the update server that FormUpdater asks (GET <ApiBaseUrl>/api/update/latest?code=...).
# It listens on 127.0.0.1:PORT and is reached as an HTTP proxy (http_proxy=http://127.0.0.1:PORT),
# so it takes both absolute URLs and plain paths, and answers /api/update/latest with
# {"version", "url", "force", "note"}; any other path gets 404.
# Usage: python3 update_server.py PORT VERSION [--url URL] [--note TEXT] [--force]
import argparse
import json
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

args = argparse.ArgumentParser()
args.add_argument("port", type=int)
args.add_argument("version")
args.add_argument("--url", default="")
args.add_argument("--note", default="")
args.add_argument("--force", action="store_true")
args = args.parse_args()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path != "/api/update/latest":
            self.send_error(404)
            return
        body = json.dumps({"version": args.version, "url": args.url,
                           "force": args.force, "note": args.note}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
