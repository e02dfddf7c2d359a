#!/usr/bin/env bash
# Builds libSiUSBXp.so, the stand-in for the USB bridge driver that 004 (UBridge/SiUSBX) calls; its device is
# the gateway simulator on 127.0.0.1:$SIUSBX_PORT (needs gcc).
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libSiUSBXp.so siusbx.c
