#!/usr/bin/env bash
# Stand-in for the locker device, which these machines don't have.
#   device.sh                 builds ptyserial.so beside this script (the LD_PRELOAD library that
#                             lets Mono open a pseudo-terminal as a serial port)
#   device.sh PORT DEVICE     also joins PORT and DEVICE as a socat pseudo-terminal pair: start the
#                             program with LD_PRELOAD=<this folder>/ptyserial.so and PORT as its
#                             COM port; lines written to DEVICE arrive as serial input.
set -e
here=$(cd "$(dirname "$0")" && pwd)
[ "$here/ptyserial.so" -nt "$here/ptyserial.c" ] ||
    gcc -shared -fPIC -o "$here/ptyserial.so" "$here/ptyserial.c" -ldl
[ $# -eq 2 ] || exit 0
exec socat pty,raw,echo=0,link="$1" pty,raw,echo=0,link="$2"
