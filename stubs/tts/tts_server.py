#!/usr/bin/env python3
"""Stand-in for the speech web service that SkMedia asks (translate_tts): a small HTTP server on
loopback that speaks the text of the q parameter with espeak-ng and answers it as MP3 audio (encoded by lame).
SkMedia's URL stays as written: point the program at this server as its HTTP proxy.
Usage: python3 stubs/tts/tts_server.py [PORT]  (default 8765; 0 picks a free port). Prints the port."""
import subprocess
import sys
import tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        text = parse_qs(url.query).get("q", [""])[0]
        if not url.path.endswith("/translate_tts") or not text:
            self.send_error(404)
            return
        with tempfile.NamedTemporaryFile(suffix=".wav") as out:
            subprocess.run(["espeak-ng", "-w", out.name], input=text.encode("utf-8"), check=True)
            mp3 = subprocess.run(["lame", "--quiet", out.name, "-"], capture_output=True, check=True).stdout
        self.send_response(200)
        self.send_header("Content-Type", "audio/mpeg")
        self.send_header("Content-Length", str(len(mp3)))
        self.end_headers()
        self.wfile.write(mp3)


server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8765), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
