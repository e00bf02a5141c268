#!/usr/bin/env python3
"""Stand-in for the TV episode database's quickinfo.php, which no longer exists.

Serves the made-up shows in shows.txt beside this file, on 127.0.0.1 at the port given on the
command line. EpNamer reaches it through a proxy setting (http_proxy=http://127.0.0.1:PORT).

  ?show=NAME&exact=1     the show's "Label@Value" lines, or "No Show Results Were Found"
  ?show=NAME&ep=SSxEE    the same, plus "Episode Info@SSxEE^Title^Airdate" when the episode exists
Show names match whatever their case.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


def load_shows(path):
    """Reads shows.txt: a "Show Name@" line starts a show, other "Label@Value" lines belong to
    it, and "SSxEE^Title^Airdate" lines are its episodes."""
    shows = {}
    show = None
    with open(path, encoding="utf-8") as data:
        for line in data:
            line = line.strip()
            if not line or line.startswith("#"):
                continue
            if line.startswith("Show Name@"):
                show = {"lines": [], "episodes": {}}
                shows[line.split("@", 1)[1].lower()] = show
            if "@" in line:
                show["lines"].append(line)
            else:
                show["episodes"][line.split("^", 1)[0]] = line
    return shows


SHOWS = load_shows(os.path.join(os.path.dirname(os.path.abspath(__file__)), "shows.txt"))


class QuickInfo(BaseHTTPRequestHandler):
    def do_GET(self):
        query = parse_qs(urlsplit(self.path).query)
        name = query.get("show", [""])[0]
        show = SHOWS.get(name.lower())
        if show is None:
            lines = ['No Show Results Were Found For "%s"' % name]
        else:
            lines = list(show["lines"])
            episode = show["episodes"].get(query.get("ep", [""])[0])
            if episode is not None:
                lines.append("Episode Info@" + episode)
        body = "\n".join(lines).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), QuickInfo).serve_forever()
