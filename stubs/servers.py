#!/usr/bin/env python3
"""Stand-in for the program's three web hosts, which can't be reached here: the feedback service
(feedback.example), the update host (www.cytalix.example) and the usage-report host
(www.stats-server.example). One HTTP server on 127.0.0.1, port 8765 or the one given as the first
argument; the program reaches it as its http_proxy, so each request carries the whole URL and is
answered by its host. Feedback entries live in memory; usage reports are appended to
usage-report.log beside this file; the update host serves the files under www/www.cytalix.example/.
"""
import os
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
REPORT_LOG = os.path.join(HERE, "usage-report.log")
UPDATE_ROOT = os.path.join(HERE, "www", "www.cytalix.example")

entries = []  # dicts with id, type, votes, title, description; newest last
lock = threading.Lock()


def feedback(path, query):
    arg = lambda name: query.get(name, [""])[0]
    with lock:
        if path == "/feedback/add.htm":
            entry = dict(id=str(len(entries) + 1), type=arg("type"), votes=0,
                         title=arg("title"), description=arg("description"))
            entries.append(entry)
            return 200, entry["id"].encode()
        if path == "/feedback/get.htm":
            latest = [e for e in reversed(entries) if e["type"] == arg("type")][:3]
            return 200, "##".join("{id};;{votes};;{title};;{description}".format(**e)
                                  for e in latest).encode("utf-8")
        if path == "/feedback/vote.htm":
            for e in entries:
                if e["id"] == arg("key"):
                    e["votes"] += 1 if arg("increase") == "true" else -1
                    return 200, str(e["votes"]).encode()
    return 404, b"Not found"


def usage_report(path, query_string):
    if path != "/youtube.htm":
        return 404, b"Not found"
    with lock, open(REPORT_LOG, "a", encoding="utf-8") as log:
        log.write(query_string + "\n")
    return 200, b"OK"


def update_file(path):
    file = os.path.normpath(os.path.join(UPDATE_ROOT, path.lstrip("/")))
    if not file.startswith(UPDATE_ROOT + os.sep) or not os.path.isfile(file):
        return 404, b"Not found"
    with open(file, "rb") as f:
        return 200, f.read()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "")).split(":")[0]
        if host == "feedback.example":
            status, body = feedback(url.path, parse_qs(url.query))
        elif host == "www.stats-server.example":
            status, body = usage_report(url.path, url.query)
        elif host == "www.cytalix.example":
            status, body = update_file(url.path)
        else:
            status, body = 404, b"Unknown host"
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
