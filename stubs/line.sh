#!/bin/bash
# Starts and stops the stand-in serial line: a socat pseudo-terminal pair whose RUNDIR/COM1 end the
# program opens (as "COM1" from RUNDIR, under LD_PRELOAD=RUNDIR/bin/ttyshim.so) and whose
# RUNDIR/ttyDEV end ControllerLine answers as the controllers named by the SPECs.
#   stubs/line.sh start RUNDIR SPEC...   (SPEC = ADDR[/SUB]=MODEL[,OPBITS][,REG=VAL...])
#   stubs/line.sh stop RUNDIR
set -e
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
cmd=$1
run=$2
shift 2 || shift $#
case $cmd in
start)
	mkdir -p "$run/bin"
	run=$(cd "$run" && pwd)
	bin=$run/bin
	if [ ! -f "$bin/ttyshim.so" ] || [ "$here/ttyshim.c" -nt "$bin/ttyshim.so" ]; then
		gcc -shared -fPIC -o "$bin/ttyshim.so" "$here/ttyshim.c" -ldl
	fi
	if [ ! -f "$bin/ControllerLine.exe" ] || [ "$here/ControllerLine/ControllerLine.cs" -nt "$bin/ControllerLine.exe" ] ||
		[ "$here/ControllerLine/ControllerLine.csproj" -nt "$bin/ControllerLine.exe" ]; then
		dotnet build "$here/ControllerLine" -c Release -o "$bin" -nologo -v q >&2
	fi
	rm -f "$run/COM1" "$run/ttyDEV"
	: >"$run/line.log"
	socat pty,raw,echo=0,link="$run/COM1" pty,raw,echo=0,link="$run/ttyDEV" </dev/null >/dev/null 2>>"$run/line.log" &
	spid=$!
	for i in $(seq 100); do
		[ -e "$run/COM1" ] && [ -e "$run/ttyDEV" ] && break
		sleep 0.1
	done
	mono "$bin/ControllerLine.exe" "$run/ttyDEV" "$@" </dev/null >/dev/null 2>>"$run/line.log" &
	mpid=$!
	echo "$spid $mpid" >"$run/line.pids"
	# Up once the simulator holds the device end open.
	dev=$(readlink -f "$run/ttyDEV")
	for i in $(seq 300); do
		for f in /proc/$mpid/fd/*; do
			[ "$(readlink "$f" 2>/dev/null)" = "$dev" ] && exit 0
		done
		kill -0 "$mpid" 2>/dev/null || break
		sleep 0.1
	done
	cat "$run/line.log" >&2
	echo "line.sh: the simulator did not start" >&2
	kill $spid $mpid 2>/dev/null || true
	rm -f "$run/line.pids"
	exit 1
	;;
stop)
	if [ -f "$run/line.pids" ]; then
		pids=$(cat "$run/line.pids")
		kill $pids 2>/dev/null || true
		# Wait until they are gone (socat removes its links as it ends), so a new start is not hit.
		for i in $(seq 100); do
			ps -o stat= -p "${pids// /,}" | grep -qv '^Z' || break
			sleep 0.05
		done
		rm -f "$run/line.pids"
	fi
	;;
*)
	echo "usage: $0 start RUNDIR SPEC... | stop RUNDIR" >&2
	exit 2
	;;
esac
