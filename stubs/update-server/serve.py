# Stand-in for the vendor's update server, which cannot be had here: serves this folder, and so
# version.json (the manifest that UpdateChecker reads), over HTTP on 127.0.0.1.
# Edit version.json to announce another version.
# Start: python3 stubs/update-server/serve.py [port]   (port 8765 by default)
import functools
import http.server
import os
import sys

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
folder = os.path.dirname(os.path.abspath(__file__))
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=folder)
print(f"Serving {folder} on http://127.0.0.1:{port}/")
http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
