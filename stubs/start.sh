#!/bin/bash
# Starts the stand-in controller line (stubs/line.sh) in run/ with a few controllers of different
# families, then the program under Mono in that folder (it opens "COM1" there), and stops the
# line when the program closes.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
run=$top/run
dotnet build "$top/src" -o "$top/src/bin/run" -v q -nologo
# Mono cannot open the pseudo-terminal again once it was set to 7 data bits with parity: start with 8N1.
[ -f "$top/src/bin/run/Priroza.ini" ] || printf '[Priroza]\nbyte=1\nparty=1\n' > "$top/src/bin/run/Priroza.ini"
"$top/stubs/line.sh" start "$run" 1=SRS13A,0x00000001,1797=5,384=1,778=0,779=1000,1800=0,1801=1000 2=SR93,0,1797=5,384=1,778=0,779=1000,1800=0,1801=1000 3=SR23,0x40000000,1797=5,778=0,779=1000,1800=0,1801=1000 4=SD16A,0,1797=5 5=FP23,0,1797=5,2050=1,2067=1,2307=1,778=0,779=1000,276=0,277=1000 6=MDM57 "$@"
trap '"$top/stubs/line.sh" stop "$run"' EXIT
cd "$run"
LD_PRELOAD=$run/bin/ttyshim.so MONO_IOMAP=all FONTCONFIG_FILE=$top/stubs/fonts.conf mono "$top/src/bin/run/Priroza.exe"
