# Stand-in for the EU VIES VAT REST service (GET /ms/{country}/vat/{number}), on 127.0.0.1:5082.
import json, os, re, uuid
from datetime import datetime, timezone
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs

ICI = os.path.dirname(os.path.abspath(__file__))
REGISTRE = os.environ.get("VIES_STUB_DATA", os.path.join(ICI, "vies_register.json"))
PORT = int(os.environ.get("VIES_STUB_PORT", "5082"))
ROUTE = re.compile(r"^(?:.*)/ms/([^/]+)/vat/([^/]+)/?$")
INCONNU = "---"


def registre():
    with open(REGISTRE, encoding="utf-8") as f:
        return json.load(f)


def verification(pays, numero, demandeur):
    # Le numéro est normalisé comme le fait VIES (espaces, points et tirets ignorés).
    pays = pays.upper()
    norme = re.sub(r"[\s.\-]", "", numero).upper()
    if norme.startswith(pays):
        norme = norme[len(pays):]
    entree = registre().get(pays, {}).get(norme)
    return {
        "isValid": entree is not None,
        "requestDate": datetime.now(timezone.utc).strftime("%Y-%m-%dT%H:%M:%S.%f")[:-3] + "Z",
        "userError": "VALID" if entree is not None else "INVALID",
        "name": entree["name"] if entree else INCONNU,
        "address": entree["address"] if entree else INCONNU,
        # Un identifiant de requête n'est donné que lorsque le demandeur s'est identifié.
        "requestIdentifier": ("WAPI" + uuid.uuid4().hex[:12].upper()) if demandeur else "",
        "originalVatNumber": numero,
        "vatNumber": norme,
        "viesApproximate": {"name": INCONNU, "street": INCONNU, "postalCode": INCONNU, "city": INCONNU,
                            "companyType": INCONNU, "matchName": 3, "matchStreet": 3,
                            "matchPostalCode": 3, "matchCity": 3, "matchCompanyType": 3},
    }


class Gestionnaire(BaseHTTPRequestHandler):
    def repondre(self, code, objet):
        corps = json.dumps(objet, ensure_ascii=False).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(corps)))
        self.end_headers()
        self.wfile.write(corps)

    def do_GET(self):
        url = urlparse(self.path)
        if url.path.rstrip("/") == "":
            return self.repondre(200, {"status": "ok"})
        m = ROUTE.match(url.path)
        if not m:
            return self.repondre(404, {"errorWrappers": [{"error": "NOT_FOUND"}]})
        q = parse_qs(url.query)
        demandeur = bool(q.get("requesterMemberStateCode") and q.get("requesterNumber"))
        self.repondre(200, verification(m.group(1), m.group(2), demandeur))


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Gestionnaire).serve_forever()
