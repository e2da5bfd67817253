# Stand-in for the software publisher's update server (version check and setup download), on 127.0.0.1:5081.
import json, os, sys
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs, unquote

ICI = os.path.dirname(os.path.abspath(__file__))
DONNEES = os.environ.get("UPDATE_STUB_DATA", os.path.join(ICI, "versions.json"))
PORT = int(os.environ.get("UPDATE_STUB_PORT", "5081"))


def logiciels():
    # Relu à chaque appel: une modification du fichier est prise en compte sans redémarrage.
    with open(DONNEES, encoding="utf-8") as f:
        return {k.lower(): v for k, v in json.load(f).items()}


def fichier_installation(logiciel):
    # Le fichier d'installation est un fichier de remplacement généré pour la version servie.
    return ("%s %s - programme d'installation (fichier de remplacement du serveur de test)\n"
            % (logiciel.get("Nom", "Logiciel"), logiciel["LatestVersion"])).encode("utf-8")


class Gestionnaire(BaseHTTPRequestHandler):
    def repondre(self, code, corps, type_contenu="application/json; charset=utf-8", entetes=None):
        self.send_response(code)
        self.send_header("Content-Type", type_contenu)
        self.send_header("Content-Length", str(len(corps)))
        for k, v in (entetes or {}).items():
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(corps)

    def introuvable(self):
        self.repondre(404, json.dumps({"error": "Not found"}).encode())

    def do_GET(self):
        url = urlparse(self.path)
        guid = (parse_qs(url.query).get("SoftwareGuid") or [""])[0].strip().lower()
        chemin = url.path.rstrip("/").lower()
        tous = logiciels()
        if chemin == "":
            return self.repondre(200, b'{"status":"ok"}')
        if chemin == "/software/version":
            if guid not in tous:
                return self.introuvable()
            l = tous[guid]
            return self.repondre(200, json.dumps({"MinimalVersion": l["MinimalVersion"],
                                                  "LatestVersion": l["LatestVersion"]}).encode())
        if chemin == "/software/download":
            l = tous.get(guid)
        elif chemin.startswith("/files/"):
            nom = unquote(url.path[len("/files/"):])
            l = next((v for v in tous.values() if v.get("SetupFile") == nom), None)
        else:
            l = None
        if l is None:
            return self.introuvable()
        self.repondre(200, fichier_installation(l), "application/octet-stream",
                      {"Content-Disposition": 'attachment; filename="%s"' % l["SetupFile"]})


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Gestionnaire).serve_forever()
