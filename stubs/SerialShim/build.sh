#!/bin/sh
# Builds the serial-line shim (see serialshim.c) to $1 (default /tmp/serialshim.so).
out="${1:-/tmp/serialshim.so}"
gcc -shared -fPIC -O2 -o "$out" "$(dirname "$0")/serialshim.c" -ldl && echo "$out"
