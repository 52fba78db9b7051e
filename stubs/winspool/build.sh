#!/usr/bin/env bash
# Builds libwinspool.so (the print spooler stand-in) into bin/ beside this script, or into the folder given.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
out="${1:-$here/bin}"
mkdir -p "$out"
if [ ! -f "$out/libwinspool.so" ] || [ "$here/winspool.c" -nt "$out/libwinspool.so" ]; then
  gcc -shared -fPIC -O2 -o "$out/libwinspool.so" "$here/winspool.c"
fi
