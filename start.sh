#!/usr/bin/env bash
# Starts the game in the example host, which reads the host commands from standard input, with the
# ad-config stand-in server on 127.0.0.1:5080 and http_proxy pointing the game's request at it.
cd "$(dirname "$0")" || exit 1
log=$(dotnet build game.slnx -v q --nologo 2>&1) || { echo "$log" >&2; exit 1; }
dotnet stubs/AdConfig/bin/Debug/net10.0/AdConfig.dll --urls http://127.0.0.1:5080 &
server=$!
trap 'kill $server' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null && break; sleep 0.1; done
http_proxy=http://127.0.0.1:5080 dotnet example/bin/Debug/net10.0/example.dll
