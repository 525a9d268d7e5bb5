#!/usr/bin/env python3
# Stand-in for the outside web services FrmLite.cs calls; see ../shared/services.md.
# Answers the song API hosts, kuwo search, the epidemic page and its own media.stub host (audio,
# pictures), all computed from data.toml beside it. Reached only as a proxy (see ./run):
# http in proxy form, https as CONNECT host:443 then TLS with CERT_DIR/<host>.crt and .key.
# Usage: server.py CERT_DIR PORT_FILE   (binds 127.0.0.1 on a free port, writes the port to PORT_FILE)
import json, os, re, ssl, struct, sys, tomllib, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'data.toml'), 'rb') as f:
    DATA = tomllib.load(f)
SONGS, LISTS, DAYS = DATA['song'], DATA['playlist'], sorted(DATA['day'], key=lambda d: d['date'])
API = {'www.91tingge.com': '/yinyue/api.php', 'music.postgraduate.top': '/api.php'}
MEDIA = 'media.stub'
CERT_DIR = None
CONTEXTS = {}

# Audio: MPEG-1 Layer III frames, 32 kbps, 32 kHz, mono, no CRC, no padding: 144 bytes, 1152 samples
# (36 ms) each. Side info and main data are zero, so every frame decodes to silence.
BITRATE, RATE = 32000, 32000
FRAME = bytes([0xFF, 0xFB, 0x18, 0xC0]) + bytes(144 - 4)


def audio(song):
    return FRAME * -(-song['seconds'] * RATE // 1152)  # whole frames covering the seconds


def png(w=8, h=8):  # a small blank (white) picture
    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    rows = b''.join(b'\0' + b'\xff' * 3 * w for _ in range(h))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 2, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(rows)) + chunk(b'IEND', b''))


def find(source, id):
    return next((s for s in SONGS if s['ids'].get(source) == id), None)


def item(song, source):  # key order as services.md shows; no nested objects
    id = song['ids'][source]
    return {'id': id, 'name': song['name'], 'artist': song['artist'], 'album': song['album'],
            'pic_id': id, 'url_id': id, 'lyric_id': id, 'source': source}


def number(q, key, default):
    try:
        return int(q.get(key) or default)
    except ValueError:
        return default


def api(q):
    kind, source, id = q.get('types'), q.get('source', 'netease'), q.get('id', '')
    song = find(source, id)
    if kind == 'search':
        word, count, page = q.get('name', '').casefold(), max(number(q, 'count', 30), 0), max(number(q, 'pages', 1), 1)
        hits = [item(s, source) for s in SONGS if source in s['ids'] and
                (word in s['name'].casefold() or any(word in a.casefold() for a in s['artist']))]
        return hits[(page - 1) * count:page * count]
    if kind == 'url':
        if song and source not in song.get('gone', []):
            return {'url': f'http://{MEDIA}/audio/{source}/{id}.mp3', 'size': len(audio(song)), 'br': BITRATE // 1000}
        return {'url': '', 'size': 0, 'br': 0}
    if kind == 'pic':
        return {'url': f'http://{MEDIA}/pic/{source}/{id}.png' if song and song.get('pic', True) else ''}
    if kind == 'lyric':
        return {'lyric': song['lyric'] if song else '', 'tlyric': ''}
    if kind == 'playlist':
        pl = next((p for p in LISTS if p['id'] == id), {'name': '', 'tracks': []})
        return {'name': pl['name'], 'tracks': [item(find('netease', t), 'netease') for t in pl['tracks']]}
    return None


def kuwo(q):
    word, count = q.get('SONGNAME', '').casefold(), max(number(q, 'rn', 30), 0)
    hits = [s for s in SONGS if 'kuwo' in s['ids'] and word in s['name'].casefold()]
    items = ','.join("{'AARTIST':'%s','ALBUM':'%s','ARTIST':'%s','MUSICRID':'MUSIC_%s','NAME':'%s','SONGNAME':'%s','tpay':'%s'}" % (
        '&'.join(s['artist']), s['album'], '&'.join(s['artist']), s['ids']['kuwo'], s['name'], s['name'],
        '1' if 'kuwo' in s.get('gone', []) else '0') for s in hits[:count])
    return "try {var jsondata={'HIT':'%d','abslist':[%s]}; %s(jsondata);}catch(e){jsonError(e)}" % (
        len(hits), items, q.get('callback', 'song'))


def figures(day, before):
    now, then = (d['confirmed'] - d['died'] - d['cured'] for d in (day, before))
    return {'confirmed': str(day['confirmed']), 'died': str(day['died']), 'cured': str(day['cured']),
            'curConfirm': str(now), 'curConfirmRelative': str(now - then), 'icuDisable': '1'}


def epidemic():
    last, before = DAYS[-1], DAYS[-2] if len(DAYS) > 1 else DAYS[-1]
    data = {'summaryDataIn': figures(last['in'], before['in']), 'summaryDataOut': figures(last['out'], before['out']),
            'foreignLastUpdatedTime': last['date'] + ' 10:20', 'trendChartSrc': '/act/newpneumonia/trend.png'}
    return ('<!DOCTYPE html><html><head><meta charset="utf-8"><title>疫情实时大数据报告</title></head><body>'
            '<script type="application/json" id="captain-config">{"component":[%s]}</script></body></html>\n'
            % json.dumps(data, ensure_ascii=False, separators=(',', ':')))


def route(host, path, q):
    """(content type, body bytes) for a request, or None for 404."""
    if API.get(host) == path:
        answer = api(q)
        if answer is None:
            return None
        text = json.dumps(answer, ensure_ascii=False, separators=(',', ':'))
        return 'text/javascript; charset=utf-8', (f"{q['callback']}({text})" if 'callback' in q else text).encode()
    if host == 'search.kuwo.cn' and path == '/r.s':
        return 'text/javascript; charset=utf-8', kuwo(q).encode()
    if host == 'voice.baidu.com' and path == '/act/newpneumonia/newpneumonia/':
        return 'text/html; charset=utf-8', epidemic().encode()
    parts = path.split('/')  # /audio/<source>/<id>.mp3, /pic/<source>/<id>.png
    if host == MEDIA and len(parts) == 4:
        song = find(parts[2], parts[3].rsplit('.', 1)[0])
        if parts[1] == 'audio' and parts[3].endswith('.mp3') and song and parts[2] not in song.get('gone', []):
            return 'audio/mpeg', audio(song)
        if parts[1] == 'pic' and parts[3].endswith('.png') and song and song.get('pic', True):
            return 'image/png', png()
    return None


class SocketWriter:  # unbuffered writer on the TLS socket, as StreamRequestHandler uses
    closed = False

    def __init__(self, sock):
        self.sock = sock

    def write(self, data):
        self.sock.sendall(data)
        return len(data)

    def flush(self):
        pass

    def close(self):
        pass


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    timeout = 120
    tls_host = None

    def send(self, code, ctype, body, with_body=True):
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        if with_body:
            self.wfile.write(body)

    def refuse(self):
        self.close_connection = self.command not in ('GET', 'HEAD')  # a body we did not read
        self.send(404, 'text/plain; charset=utf-8', b'Not Found\n', self.command != 'HEAD')

    def __getattr__(self, name):  # any other method: 404
        if name.startswith('do_'):
            return self.refuse
        raise AttributeError(name)

    def do_CONNECT(self):
        host = self.path.rsplit(':', 1)[0].lower()
        known = re.fullmatch(r'[a-z0-9.-]+', host) and os.path.exists(os.path.join(CERT_DIR, host + '.crt'))
        if self.tls_host or not known:
            return self.refuse()
        if host not in CONTEXTS:
            ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
            ctx.load_cert_chain(os.path.join(CERT_DIR, host + '.crt'), os.path.join(CERT_DIR, host + '.key'))
            CONTEXTS[host] = ctx
        self.send_response(200, 'Connection established')
        self.end_headers()
        self.close_connection = True
        self.connection = CONTEXTS[host].wrap_socket(self.connection, server_side=True)
        self.rfile, self.wfile = self.connection.makefile('rb'), SocketWriter(self.connection)
        self.tls_host, self.close_connection = host, False

    def parse_request(self):  # raw UTF-8 in the request line (curl sends it so) becomes %XX
        self.raw_requestline = re.sub(rb'[\x80-\xff]', lambda m: b'%%%02X' % m[0][0], self.raw_requestline)
        return super().parse_request()

    def do_GET(self, with_body=True):
        url = urlsplit(self.path)
        host = (self.tls_host or url.hostname or self.headers.get('Host', '').split(':')[0]).lower()
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        answer = route(host, url.path, q)
        if answer is None:
            return self.refuse()
        self.send(200, answer[0], answer[1], with_body)

    def do_HEAD(self):
        self.do_GET(False)

    def finish(self):
        try:
            super().finish()
        finally:
            if self.tls_host:
                self.connection.close()


class Server(ThreadingHTTPServer):
    daemon_threads = True

    def handle_error(self, request, client_address):
        print(f'{client_address}: {sys.exc_info()[1]!r}', file=sys.stderr, flush=True)


def main():
    global CERT_DIR
    CERT_DIR, port_file = sys.argv[1], sys.argv[2]
    server = Server(('127.0.0.1', 0), Handler)
    with open(port_file + '.tmp', 'w') as f:
        f.write(str(server.server_address[1]))
    os.replace(port_file + '.tmp', port_file)
    server.serve_forever()


if __name__ == '__main__':
    main()
