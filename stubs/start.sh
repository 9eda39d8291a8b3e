#!/bin/bash
# The start script: builds the logger stand-in and the modem-line shim into stubs/bin/, links a pty
# pair with socat, runs the stand-in on one end and the program on the other (port /tmp/ttyTEMPer0).
# It also starts the printer stand-in (CUPS printing to PDF files); --build stops after that.
# Usage: bash stubs/start.sh [--build] [-- stand-in options, e.g. --password 1234 21.5 22.0]
set -e
cd "$(dirname "$0")/.."
BIN=$PWD/stubs/bin
EXE=src/bin/Release/net48/TEMPerLive.exe
mkdir -p "$BIN"
[ "$BIN/libmodemlines.so" -nt stubs/modemlines.c ] || gcc -shared -fPIC -o "$BIN/libmodemlines.so" stubs/modemlines.c -ldl
[ "$BIN/LoggerStandIn.exe" -nt stubs/LoggerStandIn.cs ] || mcs -out:"$BIN/LoggerStandIn.exe" stubs/LoggerStandIn.cs
# The printer stand-in: CUPS with a cups-pdf printer "PDF" as the default, printing to ~/PDF.
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd 2>/dev/null
lpadmin -d PDF
[ "$1" = "--build" ] && exit 0
[ "$1" = "--" ] && shift
[ -f "$EXE" ] || dotnet build src/TEMPerLive.csproj -c Release

rm -f /tmp/ttyTEMPer0 /tmp/ttyTEMPer0dev
socat pty,raw,echo=0,link=/tmp/ttyTEMPer0 pty,raw,echo=0,link=/tmp/ttyTEMPer0dev &
SOCAT=$!
trap 'kill $STANDIN $SOCAT 2>/dev/null' EXIT
while [ ! -e /tmp/ttyTEMPer0 ] || [ ! -e /tmp/ttyTEMPer0dev ]; do kill -0 $SOCAT; sleep 0.1; done
mono "$BIN/LoggerStandIn.exe" --tty /tmp/ttyTEMPer0dev "$@" >/tmp/LoggerStandIn.log 2>&1 &
STANDIN=$!
echo "Logger stand-in running, its output goes to /tmp/LoggerStandIn.log. Port to type: /tmp/ttyTEMPer0"

LD_PRELOAD=$BIN/libmodemlines.so mono "$EXE"
