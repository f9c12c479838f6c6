#!/bin/sh
# Starts the game: the stand-in game server on loopback with a copy of Play/sample-data.json, then the start
# (Play.exe) pointed at it, in a fresh working folder (a new device: its own PlayerPrefs.json). Arguments go to
# Play.exe, stdin is the typed commands. The server stops and the copies go on exit.
set -e
repo=$(cd "$(dirname "$0")" && pwd)
cd "$repo"
[ -f Play/bin/Debug/Play.exe ] && [ -f stubs/BackendServer/bin/Debug/BackendServer.exe ] || dotnet build Game.slnx -v q
run=$(mktemp -d /tmp/play.XXXXXX)
server=
trap 'if [ -n "$server" ]; then kill $server 2>/dev/null || true; fi; rm -rf "$run"' EXIT
trap 'exit 130' INT TERM
cp Play/sample-data.json "$run/data.json"
port=${PLAY_PORT:-$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])' 2>/dev/null || echo 7070)}
mono stubs/BackendServer/bin/Debug/BackendServer.exe "$port" "$run/data.json" Assembly-CSharp/src/Resources/BackendSettings.json >"$run/server.log" 2>&1 &
server=$!
i=0
until grep -q "game server stand-in on" "$run/server.log"; do
    i=$((i + 1))
    if [ $i -gt 100 ] || ! kill -0 $server 2>/dev/null; then cat "$run/server.log" >&2; exit 1; fi
    sleep 0.1
done
export GAME_SERVER_URL=http://127.0.0.1:$port
cd "$run"
mono "$repo/Play/bin/Debug/Play.exe" "$@"
