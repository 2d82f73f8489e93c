#!/usr/bin/env python3
# Stand-in for the vendor's web hosts that the programs call (the update site, the
# ServerIP/<host>.txt look-up files and the public-IP look-ups): serves the files of one
# folder as they are, and answers the IP look-ups with the address the request came from.
#   GET /ip, GET .../checkip.php  -> the caller's address (plain text, no newline)
#   GET /<path>                   -> the file <root>/<path>, byte for byte, with Content-Length
# Usage: server.py [root] [port]   (defaults: $ZVT_WEB_ROOT or /tmp/zvt-web, $ZVT_WEB_PORT or 8080)
import functools, os, sys
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer


class Handler(SimpleHTTPRequestHandler):
    def do_GET(self):
        path = self.path.split('?', 1)[0]
        if path.rstrip('/') == '/ip' or path.endswith('checkip.php'):
            body = self.client_address[0].encode('ascii')
            self.send_response(200)
            self.send_header('Content-Type', 'text/plain')
            self.send_header('Content-Length', str(len(body)))
            self.end_headers()
            self.wfile.write(body)
        else:
            super().do_GET()


if __name__ == '__main__':
    root = sys.argv[1] if len(sys.argv) > 1 else os.environ.get('ZVT_WEB_ROOT', '/tmp/zvt-web')
    port = int(sys.argv[2] if len(sys.argv) > 2 else os.environ.get('ZVT_WEB_PORT', '8080'))
    os.makedirs(root, exist_ok=True)
    ThreadingHTTPServer(('127.0.0.1', port), functools.partial(Handler, directory=root)).serve_forever()
