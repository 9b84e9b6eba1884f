#!/usr/bin/env bash
# Starts every stand-in on 127.0.0.1 in the background and waits until each answers.
# Usage: stubs/start.sh [FOLDER_TO_SERVE_AS_THE_LATEST_VERSION [VERSION]]
cd "$(dirname "$0")"
python3 allegro.py 8101 & python3 accounting.py 8102 & python3 courier.py 8103 & python3 licence.py 8104 &
python3 updates.py 8105 "${2:-1.00.001}" "${1:-../src/FenraNex/bin/Debug}" &
for port in 8101 8102 8103 8104 8105; do
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
done
echo "stubs: allegro 8101, accounting 8102, courier 8103, licence 8104, updates 8105"
