#!/bin/bash
# Stand-in for the truck scale: puts a truck of WEIGHT kg on it. Writes the scale's frames
# (P+, the weight in six characters, CR LF) to the scale's far end every half second, until stopped.
# Usage: stubs/scale.sh WEIGHT   (with stubs/standins.sh running)
while true; do
    printf 'P+%06d\r\n' "$1"
    sleep 0.5
done > /tmp/canmi-scale-dev
