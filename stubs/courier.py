"""Stand-in for the courier service: accepts or refuses a courier account's credentials against
the accounts listed in courier_accounts.json. Usage: python3 courier.py [port]"""
import json
import os

from common import serve

ACCOUNTS = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "courier_accounts.json"), encoding="utf-8"))


def login(handler, rest):
    body = handler.body()
    if any(a["login"] == body.get("login") and a["password"] == body.get("password") for a in ACCOUNTS):
        handler.send(200, {"status": "OK"})
    else:
        handler.send(401, {"error": "Nieprawidłowy login lub hasło."})


serve([("POST", "/api/login", login)], 8103)
