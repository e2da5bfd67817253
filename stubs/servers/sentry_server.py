# Stand-in for a Sentry ingestion server (POST /api/{project}/envelope/ and /store/): stores what it receives, on 127.0.0.1:5083.
import gzip, json, os, re, uuid, zlib
from datetime import datetime
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse

DOSSIER = os.environ.get("SENTRY_STUB_DIR", "/tmp/sentry-envelopes")
PORT = int(os.environ.get("SENTRY_STUB_PORT", "5083"))
ROUTE = re.compile(r"^/api/([^/]+)/(envelope|store)/?$")


def elements(corps):
    """Découpe une enveloppe: ligne d'en-tête, puis pour chaque élément un en-tête JSON et sa charge
    (de la longueur annoncée, sinon jusqu'à la fin de ligne)."""
    premiere, _, reste = corps.partition(b"\n")
    entete = json.loads(premiere or b"{}")
    liste = []
    while reste.strip():
        ligne, _, reste = reste.partition(b"\n")
        if not ligne.strip():
            continue
        e = json.loads(ligne)
        if "length" in e:
            charge, reste = reste[:e["length"]], reste[e["length"]:]
            if reste.startswith(b"\n"):
                reste = reste[1:]
        else:
            charge, _, reste = reste.partition(b"\n")
        liste.append((e, charge))
    return entete, liste


def nom_sur(nom):
    return re.sub(r"[^A-Za-z0-9._-]", "_", os.path.basename(nom)) or "piece"


def enregistrer(projet, genre, corps):
    if genre == "store":
        evenement = json.loads(corps)
        entete, liste = {"event_id": evenement.get("event_id")}, [({"type": "event"}, corps)]
    else:
        entete, liste = elements(corps)
    ident = entete.get("event_id") or next(
        (json.loads(c).get("event_id") for e, c in liste if e.get("type") == "event"), None) or uuid.uuid4().hex
    dossier = os.path.join(DOSSIER, datetime.now().strftime("%Y%m%d-%H%M%S-%f") + "_" + ident)
    os.makedirs(dossier, exist_ok=True)
    with open(os.path.join(dossier, "envelope.bin"), "wb") as f:
        f.write(corps)
    resume = {"project": projet, "endpoint": genre, "header": entete, "items": []}
    for i, (e, charge) in enumerate(liste):
        if e.get("type") == "attachment":
            fichier = "%02d_%s" % (i, nom_sur(e.get("filename", "piece")))
        else:
            fichier = "%02d_%s.json" % (i, nom_sur(e.get("type", "item")))
        with open(os.path.join(dossier, fichier), "wb") as f:
            f.write(charge)
        resume["items"].append(dict(e, file=fichier, size=len(charge)))
    with open(os.path.join(dossier, "index.json"), "w", encoding="utf-8") as f:
        json.dump(resume, f, indent=2, ensure_ascii=False)
    return ident


class Gestionnaire(BaseHTTPRequestHandler):
    def repondre(self, code, objet):
        corps = json.dumps(objet).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(corps)))
        self.end_headers()
        self.wfile.write(corps)

    def do_GET(self):
        self.repondre(200, {"status": "ok"})

    def do_POST(self):
        m = ROUTE.match(urlparse(self.path).path)
        corps = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if not m:
            return self.repondre(404, {"detail": "not found"})
        codage = (self.headers.get("Content-Encoding") or "").lower()
        try:
            if codage == "gzip":
                corps = gzip.decompress(corps)
            elif codage == "deflate":
                corps = zlib.decompress(corps)
            self.repondre(200, {"id": enregistrer(m.group(1), m.group(2), corps)})
        except (ValueError, OSError, zlib.error) as ex:
            self.repondre(400, {"detail": "invalid envelope: %s" % ex})


if __name__ == "__main__":
    os.makedirs(DOSSIER, exist_ok=True)
    ThreadingHTTPServer(("127.0.0.1", PORT), Gestionnaire).serve_forever()
