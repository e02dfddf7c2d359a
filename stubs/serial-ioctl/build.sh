#!/usr/bin/env bash
# Builds libserial_ioctl.so, the LD_PRELOAD library that lets Mono's SerialPort open a socat pty
# (part of the serial lock stand-in, see serial_ioctl.c).
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o libserial_ioctl.so serial_ioctl.c -ldl
