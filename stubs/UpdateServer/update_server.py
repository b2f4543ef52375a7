#!/usr/bin/env python3
# Stand-in for the update server of 001_Updater (the real one can't be had).
# Serves, over plain http on this machine:
#   /filelist.xml   the file list FrmUpdate reads (built from the folder on each request)
#   /files/<path>   the files of the folder
# Each file's "ver" is its modification time (yyyyMMddHHmmss), so a file copied or touched
# into the folder is newer than the one the program has.
# Usage: python3 update_server.py FOLDER [PORT]   (PORT 0 picks a free one; the port is printed)
import os
import sys
import time
import urllib.parse
from http.server import HTTPServer, BaseHTTPRequestHandler
from xml.sax.saxutils import escape

VERSION = "1.0"  # must equal Updater.Properties.Resources.VersionUrl


class Handler(BaseHTTPRequestHandler):
    folder = "."

    def do_GET(self):
        path = urllib.parse.unquote(urllib.parse.urlparse(self.path).path)
        if path == "/filelist.xml":
            self.send(200, self.file_list().encode("utf-8"), "text/xml; charset=utf-8")
        elif path.startswith("/files/"):
            root = os.path.realpath(self.folder)
            full = os.path.realpath(os.path.join(root, path[len("/files/"):]))
            if full.startswith(root + os.sep) and os.path.isfile(full):
                with open(full, "rb") as f:
                    self.send(200, f.read(), "application/octet-stream")
            else:
                self.send(404, b"not found", "text/plain")
        else:
            self.send(404, b"not found", "text/plain")

    def file_list(self):
        host = self.headers.get("Host") or "127.0.0.1:%d" % self.server.server_port
        lines = ["<root>", "<version>%s</version>" % VERSION, "<errinfo></errinfo>",
                 "<baseurl>http://%s/files/</baseurl>" % escape(host)]
        for dirpath, _, names in os.walk(self.folder):
            for name in sorted(names):
                full = os.path.join(dirpath, name)
                rel = os.path.relpath(full, self.folder).replace(os.sep, "/")
                st = os.stat(full)
                ver = time.strftime("%Y%m%d%H%M%S", time.localtime(st.st_mtime))
                lines.append("<file><path>%s</path><size>%d</size><ver>%s</ver></file>"
                             % (escape(rel), st.st_size, ver))
        lines.append("</root>")
        return "\n".join(lines)

    def send(self, code, body, ctype):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    Handler.folder = os.path.abspath(sys.argv[1])
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8765
    server = HTTPServer(("127.0.0.1", port), Handler)
    print("http://127.0.0.1:%d/filelist.xml" % server.server_port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
