#!/usr/bin/env python3
"""Stand-in for the update web server that dbLoader.checkupdate() and dbLoader.update() ask.

It answers GET /projects/animeverwalter/version.html, also when asked as a proxy with the full
URL in the request line, with "<version><<newfiles>" (for example "101<false"); anything else 404.
The program reaches it with http_proxy=http://127.0.0.1:PORT.

    python3 stubs/update_server.py PORT VERSION NEWFILES      e.g. 8089 101 false
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

PATH = "/projects/animeverwalter/version.html"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path != PATH:
            self.send_error(404)
            return
        body = (self.server.answer + "\n").encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    port, version, newfiles = int(sys.argv[1]), sys.argv[2], sys.argv[3]
    server = HTTPServer(("127.0.0.1", port), Handler)
    server.answer = version + "<" + newfiles
    server.serve_forever()


if __name__ == "__main__":
    main()
