#!/bin/sh
# Builds the ControlCAN stand-in as libControlCAN.so (Mono loads it for DllImport "ControlCAN.dll").
# Usage: stubs/ControlCAN/build.sh [output-dir]   (default: this folder)
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-$here}
mkdir -p "$out"
${CC:-cc} -shared -fPIC -O2 -Wall -o "$out/libControlCAN.so" "$here/ControlCAN.c"
