#!/usr/bin/env python3
"""Stand-in for the vendor's update host: a small https static file server on 127.0.0.1.

Serves a folder (manifest, release notes, installers) with the localhost certificate that
setup.sh makes. Usage: serve.py [--port N] [--dir FOLDER]; prints "serving PORT" once ready.
"""
import argparse, functools, http.server, os, ssl, sys

here = os.path.dirname(os.path.abspath(__file__))
parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, default=8443)
parser.add_argument("--dir", default=os.path.join(here, "out", "www"))
args = parser.parse_args()



class Handler(http.server.SimpleHTTPRequestHandler):
    def end_headers(self):
        # One request per connection: a client never finds a kept-alive connection to reuse.
        self.send_header("Connection", "close")
        super().end_headers()


handler = functools.partial(Handler, directory=args.dir)
server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), handler)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(os.path.join(here, "out", "server.crt"), os.path.join(here, "out", "server.key"))
server.socket = context.wrap_socket(server.socket, server_side=True)
print("serving %d" % server.server_address[1], flush=True)
server.serve_forever()
