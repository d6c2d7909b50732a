#!/usr/bin/env bash
# Builds, starts the stand-in game server on loopback, runs the host reading player commands from
# standard input, and stops the server when the host exits.
# Settings: PORT (default 17653), DATA (persistent data folder; default the stand-in's temp folder),
# SERVER_DATA (the folder the server offers as bundles; default the game's StreamingAssets),
# APK_VERSION (a new game version the server tells the game to update to; default none).
set -euo pipefail
cd "$(dirname "$0")/.."
PORT="${PORT:-17653}"
dotnet build example/Example.csproj -nologo -v q >&2
dotnet build stubs/GameServer/GameServer.csproj -nologo -v q >&2
exec 3< <(exec dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$PORT" "${SERVER_DATA:-}" ${APK_VERSION:+"$APK_VERSION"})
SERVER=$!
trap 'kill $SERVER 2>/dev/null || true' EXIT
# The server is ready once it says so (a connection while it starts would crash its HttpListener);
# its log goes on to standard error.
while IFS= read -r line <&3; do
  echo "$line" >&2
  [[ $line == "GameServer: HTTP on"* ]] && break
done
cat <&3 >&2 &
dotnet example/bin/Debug/net10.0/Example.dll "http://localhost:$PORT" ${DATA:+"$DATA"}
