"""Stand-in for the seller's accounting system (a host program). It keeps products with prices,
units, VAT rates and stocks, payment forms, the company's name and VAT id, the documents made
from exported orders with their numbers and files, and item links, seeded from
accounting_seed.json. Its own user issues a pending document on the page GET /.
Usage: python3 accounting.py [port]"""
import base64
import json
import os
from datetime import date
from html import escape

from common import serve

SEED = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "accounting_seed.json"), encoding="utf-8"))
PRODUCTS = {p["Code"]: p for p in SEED["products"]}
PAYMENT_FORMS = {p["Code"]: p for p in SEED["paymentForms"]}
DOCUMENTS = {}
LINKS = []
NUMBERS = {"receipt": 0, "invoice": 0}


def authorized(handler):
    expected = "Basic " + base64.b64encode((SEED["login"] + ":" + SEED["password"]).encode()).decode()
    if handler.headers.get("Authorization") != expected:
        handler.send(401, {"error": "Nieprawidłowy login lub hasło systemu księgowego."})
        return False
    return True


def api(function):
    def wrapped(handler, rest):
        if authorized(handler):
            function(handler, rest)
    return wrapped


@api
def system(handler, rest):
    handler.send(200, SEED["system"])


@api
def products(handler, rest):
    q = handler.query.get("q", "").lower()
    handler.send(200, [p for p in SEED["products"] if q in p["Code"].lower() or q in p["Name"].lower()])


@api
def payment_forms(handler, rest):
    handler.send(200, SEED["paymentForms"])


@api
def export(handler, rest):
    order = handler.body()
    unknown = [i["Code"] for i in order.get("Items", []) if i["Code"] not in PRODUCTS]
    if unknown or not order.get("Items"):
        return handler.send(400, {"error": "Nieznane produkty: " + ", ".join(unknown) if unknown else "Zamówienie bez pozycji."})
    if order.get("PaymentFormCode") not in PAYMENT_FORMS:
        return handler.send(400, {"error": "Nieznana forma płatności: " + str(order.get("PaymentFormCode"))})
    code = "ZAM-%04d" % (len(DOCUMENTS) + 1)
    DOCUMENTS[code] = {"OrderCode": code, "State": "pending", "Number": "", "Order": order, "Printed": 0}
    handler.send(200, {"OrderCode": code})


def issue_document(code):
    document = DOCUMENTS[code]
    if document["State"] != "issued":
        kind = "receipt" if document["Order"]["Document"] == "receipt" else "invoice"
        NUMBERS[kind] += 1
        document["Number"] = "%s/%d/%d" % ("PAR" if kind == "receipt" else "FV", NUMBERS[kind], date.today().year)
        document["State"] = "issued"
        for item in document["Order"]["Items"]:
            PRODUCTS[item["Code"]]["Stock"] -= item["Quantity"]


@api
def document(handler, rest):
    code, _, action = rest.partition("/")
    doc = DOCUMENTS.get(code)
    if doc is None:
        return handler.send(404, {"error": "Nieznane zamówienie " + code})
    if action == "":
        return handler.send(200, {k: doc[k] for k in ("OrderCode", "State", "Number")})
    if doc["State"] != "issued":
        return handler.send(409, {"error": "Dokument zamówienia " + code + " nie został jeszcze wystawiony."})
    if action == "file":
        order = doc["Order"]
        lines = [doc["Number"], "Nabywca: " + order["Buyer"], order.get("InvoiceData", "")]
        lines += ["%s %s x %s %s, %.2f zł, VAT %s%%" % (i["Code"], i["Name"], i["Quantity"], i["Unit"], i["Price"], i["VatRate"]) for i in order["Items"]]
        lines.append("Razem: %.2f zł" % sum(i["Price"] * i["Quantity"] for i in order["Items"]))
        handler.send(200, {"Name": doc["Number"].replace("/", "-") + ".txt", "Content": base64.b64encode("\r\n".join(lines).encode()).decode()})
    elif action == "print":
        doc["Printed"] += 1
        handler.send(200, {"Printed": doc["Printed"]})
    else:
        handler.send(404, {"error": "Nieznana operacja"})


@api
def links(handler, rest):
    handler.send(200, LINKS)


@api
def link_update(handler, rest):
    link = handler.body()
    LINKS[:] = [l for l in LINKS if (l["ItemId"], l["ProductCode"]) != (link["ItemId"], link["ProductCode"])] + [link]
    handler.send(200, link)


@api
def link_delete(handler, rest):
    link = handler.body()
    LINKS[:] = [l for l in LINKS if (l["ItemId"], l["ProductCode"]) != (link["ItemId"], link["ProductCode"])]
    handler.send(200, {})


@api
def stocks(handler, rest):
    codes = [c for c in handler.query.get("codes", "").split(",") if c]
    handler.send(200, {c: PRODUCTS[c]["Stock"] for c in codes if c in PRODUCTS})


def page(handler, rest):
    rows = "".join('<tr><td>%s</td><td>%s</td><td>%s</td><td>%s</td><td>%s</td></tr>' % (
        escape(c), escape(d["Order"]["Reference"]), escape(d["Order"]["Document"]), escape(d["Number"] or "(oczekuje)"),
        '' if d["State"] == "issued" else '<form method="post" action="/issue"><input type="hidden" name="code" value="%s"><button>Wystaw</button></form>' % escape(c))
        for c, d in DOCUMENTS.items())
    handler.send(200, '<html><body><h1>%s</h1><table border="1"><tr><th>Kod</th><th>Zamówienie Allegro</th><th>Dokument</th><th>Numer</th><th></th></tr>%s</table></body></html>'
                 % (escape(SEED["system"]["Name"]), rows), "text/html")


def issue(handler, rest):
    code = handler.body().get("code", "")
    if code not in DOCUMENTS:
        return handler.send(404, "Nieznane zamówienie", "text/html")
    issue_document(code)
    page(handler, rest)


serve([
    ("GET", "/api/system", system),
    ("GET", "/api/products", products),
    ("GET", "/api/payment-forms", payment_forms),
    ("POST", "/api/documents", export),
    ("GET", "/api/documents/", document),
    ("POST", "/api/documents/", document),
    ("GET", "/api/links", links),
    ("PUT", "/api/links", link_update),
    ("POST", "/api/links/delete", link_delete),
    ("GET", "/api/stocks", stocks),
    ("GET", "/", page),
    ("POST", "/issue", issue),
], 8102)
