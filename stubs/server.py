#!/usr/bin/env python3
"""Stand-in for the servers ID3 renamer talks to, which can't be had here: FreeDB (CDDB over HTTP),
the MusicBrainz web service and the new-version server. One small HTTP server on loopback that
answers from its own small data in this folder.

    python3 stubs/server.py [port]          (default port 8808)

Point the program at it: the FreeDBServer setting = 127.0.0.1:PORT (Preferences), and
http_proxy=http://127.0.0.1:PORT for the addresses fixed in code (MusicBrainz, new version).
It accepts requests for any host, as a proxy sees them."""
import sys
from http.server import HTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlsplit, parse_qs

import freedb
import musicbrainz
import version


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, content_type='text/plain; charset=utf-8'):
        data = body.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def route(self, method):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get('Host', '')).split(':')[0]
        query = parse_qs(url.query, keep_blank_values=True)
        length = int(self.headers.get('Content-Length') or 0)
        body = self.rfile.read(length).decode('utf-8', 'replace') if length else ''
        if url.path == '/~cddb/cddb.cgi':
            return self.answer(200, freedb.handle(method, query, parse_qs(body, keep_blank_values=True)))
        if url.path.startswith('/ws/1/release'):
            status, text = musicbrainz.handle(url.path, query)
            return self.answer(status, text, 'text/xml; charset=utf-8')
        if host.startswith('version.') or 'program' in query:
            return self.answer(200, version.handle(query, parse_qs(body, keep_blank_values=True)))
        self.answer(404, 'not found')

    def do_GET(self):
        self.route('GET')

    def do_POST(self):
        self.route('POST')


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8808
    HTTPServer(('127.0.0.1', port), Handler).serve_forever()


if __name__ == '__main__':
    main()
