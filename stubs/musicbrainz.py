"""Stand-in for the MusicBrainz XML web service (version 1), release resource only, as
Writing/Features/MusicBrainz/MusicBrainzClass.cs asks it. Called by server.py:

    GET /ws/1/release/?title=&artist=&count=&limit=&offset=&type=xml   search
    GET /ws/1/release/{id}?inc=tracks+artist+release-events&type=xml    lookup

Answers from its own data, musicbrainz.xml (a few made-up releases). A search keeps the releases
whose title and artist name hold every word of the title and artist asked for (any case), and whose
number of tracks equals count; the lookup gives the parts named in inc."""
import os
import re
import uuid
import xml.etree.ElementTree as ET

NS = 'http://musicbrainz.org/ns/mmd-1.0#'
EXT = 'http://musicbrainz.org/ns/ext-1.0#'
ET.register_namespace('', NS)
ET.register_namespace('ext', EXT)

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'musicbrainz.xml')


def q(name):
    return '{%s}%s' % (NS, name)


def releases():
    return ET.parse(DATA).getroot().find(q('release-list')).findall(q('release'))


def words(text):
    return re.findall(r'\w+', text.lower())


def holds(field, asked):
    have = words(field)
    return all(w in have for w in words(asked))


def document(child):
    root = ET.Element(q('metadata'))
    root.append(child)
    return '<?xml version="1.0" encoding="UTF-8"?>\n' + ET.tostring(root, encoding='unicode')


def copy(release, parts):
    """The release with its title and the parts asked for; tracks only counted when not asked."""
    out = ET.Element(q('release'), {'id': release.get('id'), 'type': release.get('type')})
    out.append(release.find(q('title')))
    if 'artist' in parts:
        out.append(release.find(q('artist')))
    events = release.find(q('release-event-list'))
    if 'release-events' in parts and events is not None:
        out.append(events)
    tracks = release.find(q('track-list'))
    if 'tracks' in parts:
        out.append(tracks)
    else:
        ET.SubElement(out, q('track-list'), {'count': str(len(tracks))})
    return out


def search(query):
    title = query.get('title', [''])[0]
    artist = query.get('artist', [''])[0]
    count = query.get('count', [''])[0]
    limit = int(query.get('limit', ['25'])[0] or 25)
    offset = int(query.get('offset', ['0'])[0] or 0)
    found = [r for r in releases()
             if holds(r.find(q('title')).text, title)
             and holds(r.find(q('artist')).find(q('name')).text, artist)
             and (not count or len(r.find(q('track-list'))) == int(count))]
    result = ET.Element(q('release-list'), {'count': str(len(found)), 'offset': str(offset)})
    for release in found[offset:offset + limit]:
        item = copy(release, ('artist', 'release-events'))
        item.set('{%s}score' % EXT, '100')
        result.append(item)
    return 200, document(result)


def lookup(id, query):
    try:
        id = str(uuid.UUID(id))
    except ValueError:
        return 400, 'Invalid release id.'
    parts = ' '.join(query.get('inc', [''])).split()
    for release in releases():
        if release.get('id') == id:
            return 200, document(copy(release, parts))
    return 404, 'Release not found.'


def handle(path, query):
    if query.get('type', [''])[0] != 'xml':
        return 400, 'Only type=xml is supported.'
    id = path[len('/ws/1/release'):].strip('/')
    try:
        return lookup(id, query) if id else search(query)
    except ValueError:
        return 400, 'Invalid parameter.'
