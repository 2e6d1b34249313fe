#!/usr/bin/env bash
# Builds the native stand-ins (libwintrust.so, libkernel32.so, libuser32.so) into this folder;
# the projects copy them beside their assemblies.
set -euo pipefail
cd "$(dirname "$0")"
for name in wintrust kernel32 user32; do
  gcc -shared -fPIC -O2 -Wall -o "lib$name.so" "$name.c"
done
