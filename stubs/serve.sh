#!/usr/bin/env bash
# Points the host names at this machine (hosts.sh) and starts stubs/WeatherServer when nothing
# answers on port 80 yet; prints the process id of the server it started, or nothing.
# Its log goes to $TMPDIR/WeatherServer.log (/tmp when unset).
here=$(cd "$(dirname "$0")" && pwd)
bash "$here/hosts.sh"
up() { (echo > /dev/tcp/127.0.0.1/80) 2> /dev/null; }
up && exit 0
mono "$here/WeatherServer/bin/WeatherServer.exe" "$@" > "${TMPDIR:-/tmp}/WeatherServer.log" 2>&1 &
pid=$!
for i in $(seq 100); do up && break; sleep 0.1; done
echo $pid
