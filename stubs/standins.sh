#!/bin/bash
# Starts the stand-ins that canmi talks to on this machine, runs COMMAND with them, then stops them:
#   the screen      Xvfb :99, when no DISPLAY is set
#   the web server  php -S 127.0.0.1:8080 serving stubs/server (data in $CANMI_DATA, /tmp/canmi-data)
#   the scale       a pty pair: the program's end /tmp/canmi-scale, the far end /tmp/canmi-scale-dev (stubs/scale.sh)
#   the board       a pty pair: the program's end /tmp/canmi-board, the far end /tmp/canmi-board-dev, logged to /tmp/canmi-board.log
#   DataReceived    stubs/SerialHost.cs, built beside canmi.exe when it is there, raises it as .NET does
#   the printer     CUPS with a cups-pdf queue "PDF" as default printer, tickets in $HOME/PDF
# Usage: stubs/standins.sh COMMAND...
cd "$(dirname "$0")/.." || exit 1
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT

if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    pids+=($!)
    export DISPLAY=:99
fi
export MONO_IOMAP=all

export CANMI_DATA=${CANMI_DATA:-/tmp/canmi-data}
[ -d "$CANMI_DATA" ] || cp -r stubs/server/data "$CANMI_DATA"
php -S 127.0.0.1:8080 -t stubs/server >/dev/null 2>&1 &
pids+=($!)

gcc -shared -fPIC -o /tmp/canmi-ptyioctl.so stubs/ptyioctl.c -ldl || exit 1
if [ -f src/bin/Debug/net48/canmi.exe ]; then
    mcs -r:System.Windows.Forms.dll -out:src/bin/Debug/net48/SerialHost.exe stubs/SerialHost.cs || exit 1
fi
export LD_PRELOAD=/tmp/canmi-ptyioctl.so
for thietBi in scale board; do
    rm -f /tmp/canmi-$thietBi /tmp/canmi-$thietBi-dev
    socat pty,raw,echo=0,link=/tmp/canmi-$thietBi pty,raw,echo=0,link=/tmp/canmi-$thietBi-dev &
    pids+=($!)
done
for i in $(seq 20); do
    [ -e /tmp/canmi-scale ] && [ -e /tmp/canmi-scale-dev ] && [ -e /tmp/canmi-board ] && [ -e /tmp/canmi-board-dev ] && break
    sleep 0.25
done
cat /tmp/canmi-board-dev > /tmp/canmi-board.log &
pids+=($!)

if [ "$(lpstat -r 2>/dev/null)" != "scheduler is running" ]; then
    cupsd -f &
    pids+=($!)
fi
sed 's/^\*PaperDimension A5\/A5: .*/*PaperDimension A5\/A5: "420 595.5"/' \
    /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd > /tmp/canmi-pdf.ppd
for i in 1 2 3 4 5 6 7 8 9 10; do [ "$(lpstat -r 2>/dev/null)" = "scheduler is running" ] && break; sleep 0.5; done
lpadmin -p PDF -v cups-pdf:/ -P /tmp/canmi-pdf.ppd -E && lpadmin -d PDF

for i in 1 2 3 4 5 6 7 8 9 10; do php -r 'exit(@fsockopen("127.0.0.1", 8080) ? 0 : 1);' && break; sleep 0.5; done
"$@"
