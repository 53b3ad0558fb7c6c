#!/bin/sh
# Builds the pty modem-line stand-in as libptymodem.so (scripts/start-pcmaster.sh preloads it into Mono).
# Usage: stubs/PtyModemLines/build.sh [output-dir]   (default: this folder)
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-$here}
mkdir -p "$out"
${CC:-cc} -shared -fPIC -O2 -Wall -o "$out/libptymodem.so" "$here/ptymodem.c" -ldl
