#!/usr/bin/env bash
# Starts the game in the example host, which reads the host commands from standard input.
cd "$(dirname "$0")" || exit 1
log=$(dotnet build game.slnx -v q --nologo 2>&1) || { echo "$log" >&2; exit 1; }
dotnet example/bin/Debug/net10.0/example.dll
