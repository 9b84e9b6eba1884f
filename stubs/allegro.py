"""Stand-in for Allegro's REST API and its OAuth device-code sign-in.

A small working replacement that keeps its own state (accounts, orders, offers, delivery
methods, carriers, shipments, fulfillment statuses, stocks), seeded from allegro_seed.json, and
answers from that state. The user confirms a sign-in on the page GET /device.
Usage: python3 allegro.py [port]      (FENRANEX_STUB_DEVICE_TTL sets a device code's lifetime)"""
import copy
import json
import os
import secrets
import time
from datetime import datetime, timezone
from html import escape

from common import serve

SEED = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "allegro_seed.json"), encoding="utf-8"))
DEVICE_TTL = int(os.environ.get("FENRANEX_STUB_DEVICE_TTL", "300"))
TOKEN_TTL = 3600


def now():
    return datetime.now(timezone.utc).strftime("%Y-%m-%dT%H:%M:%S.000Z")


def parse_time(text):
    return datetime.fromisoformat(text.replace("Z", "+00:00"))


def money(value):
    return {"amount": "%.2f" % float(value), "currency": "PLN"}


class State:
    def __init__(self):
        stamp = now()
        self.logins = [a["login"] for a in SEED["accounts"]]
        self.offers = {login: [dict(o) for o in SEED["offers"].get(login, [])] for login in self.logins}
        self.forms = {}
        for login, forms in SEED["checkoutForms"].items():
            for form in forms:
                form = copy.deepcopy(form)
                form["updatedAt"] = stamp
                for line in form["lineItems"]:
                    line["boughtAt"] = stamp
                    line["price"] = money(line["price"])
                form["delivery"]["cost"] = money(form["delivery"].get("cost", 0))
                form["summary"] = {"totalToPay": money(sum(float(l["price"]["amount"]) * l["quantity"] for l in form["lineItems"]) + float(form["delivery"]["cost"]["amount"]))}
                form.setdefault("fulfillment", {"status": "NEW"})
                self.forms[form["id"]] = (login, form)
        self.shipments = {}
        self.devices = {}
        self.tokens = {}
        self.refresh = {}


STATE = State()


def error(handler, status, code, message):
    handler.send(status, {"errors": [{"code": code, "message": message, "userMessage": message}]})


def issue_tokens(login):
    access, refresh = secrets.token_hex(16), secrets.token_hex(16)
    STATE.tokens[access] = (login, time.time() + TOKEN_TTL)
    STATE.refresh[refresh] = login
    return {"access_token": access, "refresh_token": refresh, "expires_in": TOKEN_TTL, "token_type": "bearer"}


def login_of(handler):
    token = (handler.headers.get("Authorization") or "")[len("Bearer "):]
    login, expires = STATE.tokens.get(token, (None, 0))
    if login is None or expires < time.time():
        handler.send(401, {"error": "invalid_token", "error_description": "Token jest nieważny lub wygasł."})
        return None
    return login


# ---- OAuth device flow ----

def device(handler, rest):
    handler.body()
    code = secrets.token_hex(8)
    user_code = secrets.token_hex(3).upper()
    base = "http://%s:%d" % handler.server.server_address
    STATE.devices[code] = {"user_code": user_code, "expires": time.time() + DEVICE_TTL, "login": None, "denied": False}
    handler.send(200, {"device_code": code, "user_code": user_code, "verification_uri": base + "/device",
                       "verification_uri_complete": base + "/device?user_code=" + user_code, "expires_in": DEVICE_TTL, "interval": 1})


def device_page(handler, rest):
    user_code = handler.query.get("user_code", "")
    options = "".join('<option>%s</option>' % escape(l) for l in STATE.logins)
    handler.send(200, '<html><body><h1>Allegro (stand-in)</h1><form method="post" action="/device/confirm">'
                      'Kod: <input name="user_code" value="%s"> Konto: <select name="login">%s</select> '
                      '<button name="action" value="confirm">Potwierdź</button> <button name="action" value="deny">Odrzuć</button>'
                      '</form></body></html>' % (escape(user_code), options), "text/html")


def device_confirm(handler, rest):
    body = handler.body()
    for entry in STATE.devices.values():
        if entry["user_code"] == body.get("user_code", "").upper() and entry["expires"] > time.time():
            if body.get("action") == "deny":
                entry["denied"] = True
            elif body.get("login") in STATE.logins:
                entry["login"] = body["login"]
            else:
                return handler.send(400, "Nieznane konto", "text/html")
            return handler.send(200, "<html><body>Gotowe. Możesz wrócić do programu.</body></html>", "text/html")
    handler.send(400, "<html><body>Kod nieprawidłowy lub wygasł.</body></html>", "text/html")


def token(handler, rest):
    body = dict(handler.query, **handler.body())
    grant = body.get("grant_type")
    if grant == "refresh_token":
        login = STATE.refresh.pop(body.get("refresh_token"), None)
        if login is None:
            return handler.send(400, {"error": "invalid_grant", "error_description": "Nieprawidłowy refresh token."})
        return handler.send(200, issue_tokens(login))
    entry = STATE.devices.get(body.get("device_code"))
    if entry is None:
        return handler.send(400, {"error": "invalid_grant", "error_description": "Nieznany kod urządzenia."})
    if entry["expires"] < time.time():
        return handler.send(400, {"error": "expired_token", "error_description": "Kod logowania wygasł."})
    if entry["denied"]:
        return handler.send(400, {"error": "access_denied", "error_description": "Użytkownik odmówił dostępu."})
    if entry["login"] is None:
        return handler.send(400, {"error": "authorization_pending"})
    del STATE.devices[body["device_code"]]
    handler.send(200, issue_tokens(entry["login"]))


# ---- API ----

def me(handler, rest):
    login = login_of(handler)
    if login:
        handler.send(200, {"id": str(STATE.logins.index(login) + 1), "login": login})


def page(items, query, key):
    offset, limit = int(query.get("offset", 0)), int(query.get("limit", 100))
    return {key: items[offset:offset + limit], "count": len(items[offset:offset + limit]), "totalCount": len(items)}


def checkout_forms(handler, rest):
    login = login_of(handler)
    if login:
        since = parse_time(handler.query.get("updatedAt.gte", "1970-01-01T00:00:00Z"))
        forms = sorted((f for l, f in STATE.forms.values() if l == login and parse_time(f["updatedAt"]) >= since), key=lambda f: f["updatedAt"])
        handler.send(200, page(forms, handler.query, "checkoutForms"))


def checkout_form(handler, rest):
    login = login_of(handler)
    if not login:
        return
    form_id, _, action = rest.partition("/")
    owner, form = STATE.forms.get(form_id, (None, None))
    if owner != login:
        return error(handler, 404, "NOT_FOUND", "Nie znaleziono zamówienia " + form_id)
    if handler.command == "GET" and action == "":
        handler.send(200, form)
    elif handler.command == "GET" and action == "shipments":
        handler.send(200, {"shipments": STATE.shipments.get(form_id, [])})
    elif handler.command == "POST" and action == "shipments":
        body = handler.body()
        carrier = next((c for c in SEED["carriers"] if c["id"] == body.get("carrierId")), None)
        if carrier is None or not body.get("waybill"):
            return error(handler, 422, "VALIDATION_ERROR", "Nieprawidłowy przewoźnik lub numer przesyłki.")
        shipment = {"id": secrets.token_hex(4), "waybill": body["waybill"], "carrierId": carrier["id"],
                    "carrierName": body.get("carrierName") or carrier["name"], "createdAt": now()}
        STATE.shipments.setdefault(form_id, []).append(shipment)
        handler.send(201, shipment)
    elif handler.command == "PUT" and action == "fulfillment":
        status = handler.body().get("status")
        if form["status"] == "CANCELLED" and status != "CANCELLED":
            return error(handler, 422, "ORDER_CANCELLED", "Nie można zmienić statusu anulowanego zamówienia.")
        if status not in ("NEW", "PROCESSING", "READY_FOR_SHIPMENT", "READY_FOR_PICKUP", "SENT", "PICKED_UP", "CANCELLED", "SUSPENDED"):
            return error(handler, 422, "VALIDATION_ERROR", "Nieznany status " + str(status))
        form["fulfillment"]["status"] = status
        form["updatedAt"] = now()
        handler.send(204, b"")
    else:
        error(handler, 404, "NOT_FOUND", "Nieznana operacja")


def carriers(handler, rest):
    if login_of(handler):
        handler.send(200, {"carriers": SEED["carriers"]})


def tracking(handler, rest):
    if not login_of(handler):
        return
    carrier_id = rest.partition("/")[0]
    waybill = handler.query.get("waybill")
    found = [s for shipments in STATE.shipments.values() for s in shipments if s["carrierId"] == carrier_id and s["waybill"] == waybill]
    handler.send(200, {"carrierId": carrier_id, "waybills": [
        {"waybill": s["waybill"], "trackingDetails": {"statuses": [{"code": "PENDING", "occurredAt": s["createdAt"]}]}} for s in found]})


def offers(handler, rest):
    login = login_of(handler)
    if login:
        items = [{"id": o["id"], "name": o["name"], "sellingMode": {"price": money(o["price"])}, "stock": {"available": o["stock"]}} for o in STATE.offers[login]]
        handler.send(200, page(items, handler.query, "offers"))


def product_offer(handler, rest):
    login = login_of(handler)
    if not login:
        return
    offer = next((o for o in STATE.offers[login] if o["id"] == rest), None)
    if offer is None:
        return error(handler, 404, "NOT_FOUND", "Nie znaleziono oferty " + rest)
    available = handler.body().get("stock", {}).get("available")
    if not isinstance(available, int) or available < 0:
        return error(handler, 422, "VALIDATION_ERROR", "Nieprawidłowy stan oferty.")
    offer["stock"] = available
    handler.send(200, {"id": offer["id"], "stock": {"available": available}})


def delivery_methods(handler, rest):
    if login_of(handler):
        handler.send(200, {"deliveryMethods": SEED["deliveryMethods"]})


serve([
    ("POST", "/auth/oauth/device", device),
    ("POST", "/auth/oauth/token", token),
    ("GET", "/device", device_page),
    ("POST", "/device/confirm", device_confirm),
    ("GET", "/me", me),
    ("GET", "/order/checkout-forms", checkout_forms),
    ("GET", "/order/checkout-forms/", checkout_form),
    ("POST", "/order/checkout-forms/", checkout_form),
    ("PUT", "/order/checkout-forms/", checkout_form),
    ("GET", "/order/carriers", carriers),
    ("GET", "/order/carriers/", tracking),
    ("GET", "/sale/offers", offers),
    ("PATCH", "/sale/product-offers/", product_offer),
    ("GET", "/sale/delivery-methods", delivery_methods),
], 8101)
