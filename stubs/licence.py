"""Stand-in for the maker's licence server. It always refuses: every key and every instance
registration gets 403. Usage: python3 licence.py [port]"""
from common import serve


def refuse(handler, rest):
    handler.body()
    handler.send(403, {"error": "Serwer licencji odmówił: brak ważnej licencji dla tej instancji."})


serve([("POST", "/api/instance", refuse), ("POST", "/api/licence", refuse)], 8104)
