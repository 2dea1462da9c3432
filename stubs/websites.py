#!/usr/bin/env python3
"""Stand-in for the five web sites that the screen saver takes its pictures from (Google Images,
Flickr, LiveJournal, Wikimedia Commons, Photobucket), which cannot be reached here.

An HTTP proxy on 127.0.0.1: python3 stubs/websites.py PORT (0 for any free port); the port is the
first line it prints. It makes a catalogue of photos when it starts and answers each site's pages
from it, in the markup that src/screensaver.cs reads, and each photo's pictures as PNG images of
its colour. Anything else gets 404."""
import http.server, os, random, re, struct, sys, time, urllib.parse, zlib

words = open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "src", "dictionary.txt")).read().split()
start = time.time()
photos = {}
for pid in range(1000, 1150):
    photos[pid] = {"id": pid, "tags": random.sample(words, random.randint(1, 3)),
                   "size": (random.randint(200, 800), random.randint(150, 600)),
                   "colour": bytes(random.randrange(256) for _ in range(3)),
                   "uploaded": start + random.uniform(-14 * 86400, 3 * 3600),
                   "views": random.randrange(100000), "adult": random.random() < 0.2}
picture_name = re.compile(r"/(th_)?(\d+)_([a-z-]+)(_[mst])?\.jpg$")


def name(p):
    return "%d_%s" % (p["id"], "-".join(p["tags"]))


def url(p, host, prefix="", suffix=""):
    return "http://%s/%d/%s%s%s.jpg" % (host, p["id"] % 10, prefix, name(p), suffix)


def flickr(p, suffix):
    return '<img src="%s" alt="">' % url(p, "farm1.static.flickr.com", suffix=suffix)


def published(key=lambda p: -p["uploaded"]):
    return sorted((p for p in photos.values() if p["uploaded"] <= time.time()), key=key)


def search(q, safe):
    wanted = set(q.get("q", [""])[0].split())
    return [p for p in published(lambda p: -p["views"]) if wanted & set(p["tags"]) and not (safe and p["adult"])]


def png(width, height, colour):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = (b"\0" + colour * width) * height
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


class Proxy(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        u = urllib.parse.urlsplit(self.path)
        q = urllib.parse.parse_qs(u.query)
        site, path = (u.hostname or "").replace("www.", ""), u.path
        if (site, path) == ("images.google.com", "/images"):
            found = search(q, q.get("safe") == ["on"])
            first = int(q.get("start", ["0"])[0])
            self.answer("<span id=maxLimit>{:,}</span>".format(len(found)) + "".join(
                'dyn.Img("/imgres","","%d","%s","%d","%d");' % ((p["id"], url(p, "images.example.com")) + p["size"])
                for p in found[first:first + 20]))
        elif (site, path) == ("flickr.com", "/search/"):
            found = search(q, False)
            page = max(int(q.get("page", ["1"])[0]), 1)
            self.answer("We found <strong> {:,} </strong> results".format(len(found)) + "".join(
                '<td class="DetailPic">%s</td>' % flickr(p, "_m") for p in found[page * 10 - 10:page * 10]))
        elif (site, path) == ("flickr.com", "/explore/interesting/7days/"):
            week = [p for p in published(lambda p: -p["views"]) if p["uploaded"] > time.time() - 7 * 86400]
            self.answer('<form action="/explore/interesting/7days/"></form>' + "".join(flickr(p, "_m") for p in week))
        elif (site, path) == ("flickr.com", "/photos/"):
            self.answer('<div id="Main">' + "".join(flickr(p, "_" + "st"[p["id"] % 2]) for p in published()))
        elif (site, path) == ("livejournal.com", "/stats/latest-img.bml"):
            self.answer("".join("<recent-image img='%s' />" % url(p, "pics.livejournal.com") for p in published()))
        elif (site, path) == ("commons.wikimedia.org", "/wiki/Special:Random/Image"):
            self.send_response(302)
            self.send_header("Location", "http://commons.wikimedia.org/wiki/File:%s.jpg" % name(random.choice(published())))
            self.send_header("Content-Length", "0")
            self.end_headers()
        elif site == "commons.wikimedia.org" and path.startswith("/wiki/File:") and self.photo("/" + path[11:]):
            self.answer('<a href="%s">' % url(self.photo("/" + path[11:]), "upload.wikimedia.org"))
        elif (site, path) == ("photobucket.com", "/recent/images/"):
            self.answer("<ul>" + "".join('<li><img src="%s"></li>' % url(p, "i1.photobucket.com", "th_") for p in published()))
        elif self.photo(path):
            p, small = self.photo(path), picture_name.search(path).group(1, 4) != (None, None)
            scale = min(1, 100 / max(p["size"])) if small else 1
            self.answer(png(int(p["size"][0] * scale), int(p["size"][1] * scale), p["colour"]), "image/png")
        else:
            self.send_error(404)

    def photo(self, path):
        m = picture_name.search(path)
        p = m and photos.get(int(m.group(2)))
        return p if p and m.group(3) == "-".join(p["tags"]) else None

    def answer(self, body, kind="text/html"):
        body = body.encode() if isinstance(body, str) else body
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Proxy)
print(server.server_address[1], flush=True)
server.serve_forever()
