"""Stand-in for a FreeDB server (CDDB protocol over HTTP, as cddb.cgi answers it). Its discs are the
xmcd files in stubs/freedb/CATEGORY/DISCID; each file's "Track frame offsets" and "Disc length"
comments are what a disc query is matched against. Commands (the form field cmd):

    discid NTRKS OFF1 ... OFFN NSECS            -> 200 Disc ID is XXXXXXXX
    cddb query DISCID NTRKS OFF1 ... OFFN NSECS -> 200 (one exact match), 210 (several),
                                                   211 (close matches) or 202 (none)
    cddb read CATEGORY DISCID                   -> 210 and the stored xmcd text, or 401
"""
import os
import re

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'freedb')
# A disc whose track count is the same and whose offsets and length all lie this close to the ones
# queried is a close match.
FUZZY_FRAMES = 300
FUZZY_SECONDS = 4


def disc_id(offsets, nsecs):
    """The CDDB disc ID: digit sums of the track starts in seconds, the playing time, the track
    count."""
    n = sum(sum(int(d) for d in str(off // 75)) for off in offsets)
    return '%08x' % ((n % 0xff) << 24 | (nsecs - offsets[0] // 75) << 8 | len(offsets))


def discs():
    """(category, disc id, title, offsets, length in seconds, xmcd text) of every stored disc."""
    for category in sorted(os.listdir(DATA)):
        for name in sorted(os.listdir(os.path.join(DATA, category))):
            with open(os.path.join(DATA, category, name), encoding='utf-8') as f:
                text = f.read()
            offsets = [int(x) for x in re.findall(r'^#\s+(\d+)\s*$', text, re.M)]
            nsecs = int(re.search(r'^# Disc length: (\d+)', text, re.M).group(1))
            title = ''.join(re.findall(r'^DTITLE=(.*)$', text, re.M))
            yield category, name, title, offsets, nsecs, text


def numbers(args):
    """Parses "NTRKS OFF1 ... OFFN NSECS" into the offsets and the length."""
    values = [int(x) for x in args]
    if len(values) < 2 or len(values) != values[0] + 2:
        raise ValueError
    return values[1:-1], values[-1]


def query(args):
    offsets, nsecs = numbers(args[1:])
    exact, close = [], []
    for category, name, title, disc_offsets, disc_nsecs, _ in discs():
        if len(disc_offsets) != len(offsets):
            continue
        line = '%s %s %s' % (category, name, title)
        if name == args[0].lower():
            exact.append(line)
        elif abs(disc_nsecs - nsecs) <= FUZZY_SECONDS and all(
                abs(a - b) <= FUZZY_FRAMES for a, b in zip(disc_offsets, offsets)):
            close.append(line)
    if len(exact) == 1:
        return '200 ' + exact[0]
    if exact:
        return '\n'.join(["210 Found exact matches, list follows (until terminating `.')"] + exact + ['.'])
    if close:
        return '\n'.join(["211 Found inexact matches, list follows (until terminating `.')"] + close + ['.'])
    return '202 No match found'


def read(category, discid):
    for disc_category, name, _, _, _, text in discs():
        if (disc_category, name) == (category.lower(), discid.lower()):
            return "210 %s %s CD database entry follows (until terminating `.')\n%s.\n" % (
                disc_category, name, text)
    return '401 %s %s No such CD entry in database' % (category, discid)


def handle(method, query_string, form):
    fields = form if method == 'POST' else query_string
    if not fields.get('hello') or not fields.get('proto'):
        return '409 No handshake\n'
    words = fields.get('cmd', [''])[0].split()
    try:
        if words[:1] == ['discid']:
            return '200 Disc ID is %s\n' % disc_id(*numbers(words[1:]))
        if words[:2] == ['cddb', 'query']:
            return query(words[2:]) + '\n'
        if words[:2] == ['cddb', 'read'] and len(words) == 4:
            return read(words[2], words[3])
    except (ValueError, IndexError):
        return '500 Command syntax error\n'
    return '500 Unrecognized command\n'
