"""Stand-in for the new-version server (part of stubs/server.py). The program posts to
http://version.updates.example/?program=renamer&ver=x.y.z (body: ui=...) and reads the answer's
lines: the program's name, the latest version x.y.z, then the message for the user.

The latest versions and messages come from stubs/version.txt (or the file named by the environment
variable ID3RENAMER_VERSION_DATA), read again on every request, so editing it changes the answer:
a version higher than the program's gives the new-version question, the program's own (7.4.1)
gives "latest version", and a program missing from the file gives an answer that is not the
version server's ("unknown program"), which the program reports as an error."""
import os

DATA = os.environ.get('ID3RENAMER_VERSION_DATA') or os.path.join(os.path.dirname(os.path.abspath(__file__)), 'version.txt')


def latest():
    """The file's lines "program version message..." as {program: (version, message)}."""
    programs = {}
    with open(DATA, encoding='utf-8') as f:
        for line in f:
            if line.strip() and not line.startswith('#'):
                parts = line.split(None, 2)
                programs[parts[0]] = (parts[1], parts[2].strip() if len(parts) > 2 else '')
    return programs


def handle(query, form):
    program = query.get('program', [''])[0]
    known = latest()
    if program not in known:
        return 'unknown program\n'
    version, message = known[program]
    return '\n'.join([program, version, message])
