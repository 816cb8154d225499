#!/bin/sh
# Builds the C stand-ins of the native DLLs (see src/App.config for the mapping) into folder $1.
set -e
out=$(mkdir -p "$1" && cd "$1" && pwd)
cd "$(dirname "$0")"
for lib in kernel32 user32 castle1 CastleBZ; do gcc -shared -fPIC -O2 -Wall -o "$out/lib$lib.so" $lib.c; done
gcc -shared -fPIC -O2 -Wall -o "$out/libXCFinger.so" xcfinger.c
gcc -shared -fPIC -O2 -Wall -DUSB -o "$out/libXCFingerUSB.so" xcfinger.c
