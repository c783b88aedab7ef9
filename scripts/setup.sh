#!/bin/bash
# Installs what the program, its stand-ins and its tests need on Debian, and builds the
# windrive library (stubs/windrive). Safe to run again.
set -e
cd "$(dirname "$0")/.."

PACKAGES="mono-complete libgdiplus xvfb xauth gcc libc6-dev gss-ntlmssp python3-pyftpdlib"
missing=""
for p in $PACKAGES; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
    $SUDO apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq $missing >/dev/null
fi

mkdir -p build
if [ ! -f build/windrive.so ] || [ stubs/windrive/windrive.c -nt build/windrive.so ]; then
    gcc -shared -fPIC -O2 -Wall -o build/windrive.so stubs/windrive/windrive.c -ldl
fi
