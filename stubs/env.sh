# Points FenraNex and its launcher at the stand-ins started by stubs/start.sh; source it from the
# repository root: . stubs/env.sh
export FENRANEX_ALLEGRO_API_URL=http://127.0.0.1:8101
export FENRANEX_ALLEGRO_AUTH_URL=http://127.0.0.1:8101
export FENRANEX_COURIER_SERVICE_URL=http://127.0.0.1:8103
export FENRANEX_LICENCE_SERVER_URL=http://127.0.0.1:8104
export FENRANEX_GET_LATEST_VERSION_URL=http://127.0.0.1:8105/api/v2/version
export FENRANEX_DOWNLOAD_VERSION_URL='http://127.0.0.1:8105/api/v2/version/{version}'
export FENRANEX_LAUNCHER_PATH="$PWD/src/FenraNex.Launcher/bin/Debug/FenraNex.Launcher.exe"
