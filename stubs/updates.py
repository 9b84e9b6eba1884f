"""Stand-in for the update server: serves the latest version number as LatestVersion's JSON and
a version's zip made from the folder it is given.
Usage: python3 updates.py PORT VERSION FOLDER   (VERSION "none" answers Status NO_VERSION)"""
import io
import os
import sys
import zipfile

from common import serve

VERSION = sys.argv[2] if len(sys.argv) > 2 else "1.00.001"
FOLDER = sys.argv[3] if len(sys.argv) > 3 else "."


def latest(handler, rest):
    if VERSION == "none":
        handler.send(200, {"Status": "NO_VERSION", "Message": "Brak wersji", "Version": None})
    else:
        handler.send(200, {"Status": "OK", "Message": "", "Version": VERSION})


def download(handler, rest):
    if rest != VERSION:
        return handler.send(404, {"Status": "NOT_FOUND", "Message": "Nieznana wersja " + rest})
    buffer = io.BytesIO()
    with zipfile.ZipFile(buffer, "w", zipfile.ZIP_DEFLATED) as archive:
        for root, _, files in os.walk(FOLDER):
            for name in files:
                path = os.path.join(root, name)
                archive.write(path, os.path.relpath(path, FOLDER))
    handler.send(200, buffer.getvalue(), "application/zip")


serve([("GET", "/api/v2/version", latest), ("GET", "/api/v2/version/", download)], 8105)
