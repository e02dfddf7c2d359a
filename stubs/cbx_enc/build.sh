#!/usr/bin/env bash
# Builds libcbx_enc.so, the stand-in for the native cbx_enc library used by 007 (needs gcc and libssl-dev).
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o libcbx_enc.so cbx_enc.c -lcrypto
