#!/usr/bin/env python3
"""Stand-in for the other logging program whose TCP API N3FJPAPIClient.cs talks to (the program
is not to be had here). A separate program, standard library only.

    python3 api_peer.py PORT [LOGFILE]

Listens on 127.0.0.1:PORT for "<CMD><VERB>...</CMD>" commands (ASCII, replies end in CRLF) and
keeps a log of its own in LOGFILE (default api_peer_log.txt in the current folder): one contact a
line, as the <FLDxxx>value</FLDxxx> tags it was sent. It answers PROGRAM, ATNO and SEARCH (against
that log), READBMF, CHANGEFREQ, CHANGEMODE, CWSEND/CWSTOP/CWFASTER/CWSLOWER/CWSETSPEED, ADDDIRECT,
SQLCLOSE and CHECKLOG; anything else gets <CMD><CMD_NOT_FOUND></CMD>. Point the program's API
client at it with Settings > Application Program Interface (API): host 127.0.0.1, port PORT.
"""
import os
import re
import socketserver
import sys
import threading

TAGS = re.compile(r"<(\w+)>(.*?)</\1>", re.S)
BANDS = [(1.8, 2.0, "160"), (3.5, 4.0, "80"), (5.3, 5.41, "60"), (7.0, 7.3, "40"), (10.1, 10.15, "30"),
         (14.0, 14.35, "20"), (18.068, 18.168, "17"), (21.0, 21.45, "15"), (24.89, 24.99, "12"),
         (28.0, 29.7, "10"), (50.0, 54.0, "6"), (144.0, 148.0, "2")]


def field(rec, tag):
    m = re.search("<%s>(.*?)</%s>" % (tag, tag), rec, re.I | re.S)
    return m.group(1) if m else ""


def mode_group(mode):
    # As the program groups modes (RigInterface.PH_CWorDig).
    m = mode.upper()
    if m in ("SSB", "LSB", "USB", "FM", "AM", "PH", ""):
        return "PH"
    return "CW" if m in ("CW", "CW-R") else "DIG"


def matches(value, wanted):
    return wanted == "" or value.upper() == wanted.upper()


class Peer:
    def __init__(self, path):
        self.path = path
        self.lock = threading.Lock()
        self.freq, self.mode, self.wpm = 0.0, "", 20
        self.pending = []   # added with STAYOPEN, written at SQLCLOSE
        self.log = self.load()

    def load(self):
        if not os.path.exists(self.path):
            return []
        with open(self.path) as f:
            return [{k.upper(): v for k, v in TAGS.findall(line)} for line in f if line.strip()]

    def write(self, lines):
        with open(self.path, "a") as f:
            f.writelines(line + "\n" for line in lines)

    def command(self, rec):
        verb = re.match(r"\s*<(\w+)>", rec)
        verb = verb.group(1).upper() if verb else ""
        with self.lock:
            handler = getattr(self, "do_" + verb, None)
            return handler(rec) if handler else ["<CMD><CMD_NOT_FOUND></CMD>"]

    def do_PROGRAM(self, rec):
        return ["<CMD><PROGRAMRESPONSE><PGM>API Peer Log</PGM><VER>1.0</VER><APIVER>1.5</APIVER></CMD>"]

    def do_ATNO(self, rec):
        band, mode = field(rec, "BAND"), field(rec, "MODE")
        country, dxcc = field(rec, "COUNTRYWORKED"), field(rec, "DXCC")
        worked = [q for q in self.log if matches(q.get("FLDCOUNTRYWORKED", ""), country)
                  and matches(q.get("FLDCOUNTRYDXCC", ""), dxcc)]
        confirmed = [q for q in worked if q.get("FLDQSLR", "").upper() == "Y"]
        bm = [q for q in worked if matches(q.get("FLDBAND", ""), band)
              and (mode == "" or mode_group(q.get("FLDMODE", "")) == mode_group(mode))]
        value = "ATNO"
        if worked:
            value = "OWBMW" if bm else "OW"
        if confirmed:
            value = "OCBMW" if bm else "OC"
        if any(q.get("FLDQSLR", "").upper() == "Y" for q in bm):
            value = "BMC"
        return ["<CMD><ATNORESPONSE><COUNTRYWORKED>%s</COUNTRYWORKED><DXCC>%s</DXCC><VALUE>%s</VALUE>"
                "<BAND>%s</BAND><MODE>%s</MODE></CMD>" % (country, dxcc, value, band, mode)]

    def do_SEARCH(self, rec):
        want = {"FLDCALL": field(rec, "CALL"), "FLDBAND": field(rec, "BAND"),
                "FLDCOUNTRYWORKED": field(rec, "COUNTRYWORKED"), "FLDCOUNTRYDXCC": field(rec, "DXCC")}
        mode, confirmed = field(rec, "MODE"), field(rec, "CONFIRMED").upper()
        limit = int(field(rec, "MAXRECORDS") or len(self.log))
        out = []
        for q in reversed(self.log):
            if len(out) >= limit:
                break
            if all(matches(q.get(k, ""), v) for k, v in want.items()) \
                    and (mode == "" or mode_group(q.get("FLDMODE", "")) == mode_group(mode)) \
                    and (confirmed == "" or (q.get("FLDQSLR", "").upper() == "Y") == (confirmed == "TRUE")):
                out.append("<CMD><SEARCHRESPONSE>" + "".join(
                    "<%s>%s</%s>" % (t, q.get("FLD" + t, ""), t)
                    for t in ("CALL", "DATESTR", "TIMEONSTR", "BAND", "MODE", "COUNTRYWORKED", "QSLR")) + "</CMD>")
        return out or ["<CMD><SEARCHRESPONSE></SEARCHRESPONSE></CMD>"]

    def do_READBMF(self, rec):
        band = next((b for lo, hi, b in BANDS if lo <= self.freq <= hi), "")
        return ["<CMD><READBMFRESPONSE><BAND>%s</BAND><MODE>%s</MODE><MODETEST>%s</MODETEST><FREQ>%.6f</FREQ></CMD>"
                % (band, self.mode, mode_group(self.mode), self.freq)]

    def do_CHANGEFREQ(self, rec):
        try:
            self.freq = float(field(rec, "VALUE"))
        except ValueError:
            pass
        return []

    def do_CHANGEMODE(self, rec):
        self.mode = field(rec, "VALUE")
        return []

    def do_CWSEND(self, rec):
        print("CW at %d WPM: %s" % (self.wpm, field(rec, "VALUE")), flush=True)
        return []

    def do_CWSTOP(self, rec):
        print("CW stopped", flush=True)
        return []

    def speed(self, rec, sign):
        try:
            step = int(field(rec, "VALUE") or 1)
        except ValueError:
            step = 1
        self.wpm = step if sign == 0 else max(5, self.wpm + sign * step)
        return []

    def do_CWFASTER(self, rec):
        return self.speed(rec, 1)

    def do_CWSLOWER(self, rec):
        return self.speed(rec, -1)

    def do_CWSETSPEED(self, rec):
        return self.speed(rec, 0)

    def do_ADDDIRECT(self, rec):
        q = {k.upper(): v for k, v in TAGS.findall(rec) if k.upper().startswith("FLD")}
        if field(rec, "EXCLUDEDUPES").upper() == "TRUE":
            keys = ("FLDCALL", "FLDDATESTR", "FLDBAND", "FLDMODE", "FLDGRIDR", "FLDGRIDS", "FLDSTATE",
                    "FLDCOUNTYR", "FLDCOUNTYS")
            for old in self.log:
                if all(old.get(k, "") == q.get(k, "") for k in keys) \
                        and old.get("FLDTIMEONSTR", "")[:5] == q.get("FLDTIMEONSTR", "")[:5]:
                    return []
        line = "".join("<%s>%s</%s>" % (k, v, k) for k, v in q.items())
        self.log.append(q)
        if field(rec, "STAYOPEN").upper() == "TRUE":
            self.pending.append(line)
        else:
            self.write([line])
        return []

    def do_SQLCLOSE(self, rec):
        self.write(self.pending)
        self.pending = []
        return []

    def do_CHECKLOG(self, rec):
        self.log = self.load() + [{k.upper(): v for k, v in TAGS.findall(p)} for p in self.pending]
        print("%d contacts in %s" % (len(self.log), self.path), flush=True)
        return []


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        buf = ""
        while True:
            data = self.request.recv(8192)
            if not data:
                return
            buf += data.decode("ascii", "replace")
            while True:
                m = re.search(r"<CMD>(.*?)</CMD>", buf, re.S)
                if not m:
                    break
                buf = buf[m.end():]
                for reply in self.server.peer.command(m.group(1)):
                    self.request.sendall((reply + "\r\n").encode("ascii", "replace"))


def main():
    if len(sys.argv) < 2:
        sys.exit(__doc__)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.daemon_threads = True
    server.peer = Peer(sys.argv[2] if len(sys.argv) > 2 else "api_peer_log.txt")
    print("API peer listening on 127.0.0.1:%s, log %s" % (sys.argv[1], server.peer.path), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
