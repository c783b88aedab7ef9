#!/bin/bash
# Starts the program from the caller's working folder, which holds the payload (Applications\...),
# the FTP files (ftp/GARLADORPublished/...) and the published clients (AdvancedRxPublished/...).
# The SQL Server stand-in, an FTP server (127.0.0.1:2121) and an HTTP server (127.0.0.1:8080)
# serving that folder run while the program runs.
set -e
HERE="$(pwd)"
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build Application_Installer.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
export WINDOWS_DRIVES="${WINDOWS_DRIVES:-$HOME/.local/share/Application_Installer/drives}"
mkdir -p "$WINDOWS_DRIVES/C" "$HOME/Desktop"
source scripts/env.sh
EXE="$(pwd)/bin/Debug/net48/Application_Installer.exe"
cd "$HERE"

pids=""
trap 'kill $pids 2>/dev/null' EXIT
mono "$SQLSERVER_EXE" & pids="$pids $!"
env -u LD_PRELOAD /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -d "$HERE" >/dev/null 2>&1 & pids="$pids $!"
env -u LD_PRELOAD /usr/bin/python3 -m http.server --bind 127.0.0.1 8080 --directory "$HERE" >/dev/null 2>&1 & pids="$pids $!"
sleep 1

if [ -z "$DISPLAY" ]; then
    xvfb-run -a mono "$EXE"
else
    mono "$EXE"
fi
