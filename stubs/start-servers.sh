#!/bin/sh
# Starts the two server stand-ins in the background on 127.0.0.1 and waits until they answer:
#   the vendor SOAP server (stubs/VendorServer/server.py) on VENDOR_PORT (default 18080),
#   the update server (python3 -m http.server over stubs/UpdateServer) on UPDATE_PORT (default 18081).
# A server that already answers on its port is left as it is. The ids of the started processes
# are written to $SERVERS_RUN_DIR (default /tmp/drarilin-servers)/vendor.pid and update.pid, their
# output to vendor.log and update.log there. "start-servers.sh stop" stops the servers it started.
set -e
STUBS=$(cd "$(dirname "$0")" && pwd)
VENDOR_PORT=${VENDOR_PORT:-18080}
UPDATE_PORT=${UPDATE_PORT:-18081}
RUN=${SERVERS_RUN_DIR:-/tmp/drarilin-servers}
mkdir -p "$RUN"

if [ "$1" = stop ]; then
    for pid in "$RUN"/*.pid; do
        [ -f "$pid" ] || continue
        kill "$(cat "$pid")" 2>/dev/null || true
        rm -f "$pid"
    done
    exit 0
fi

answers() {
    python3 -c "import sys, urllib.request as u; u.build_opener(u.ProxyHandler({})).open(sys.argv[1], timeout=2)" "$1" 2>/dev/null
}

start() { # name port command...
    name=$1; port=$2; shift 2
    if answers "http://127.0.0.1:$port/"; then
        echo "$name server already answers on port $port"
        return
    fi
    nohup "$@" >"$RUN/$name.log" 2>&1 &
    echo $! >"$RUN/$name.pid"
    for i in $(seq 50); do
        if answers "http://127.0.0.1:$port/"; then
            echo "$name server started on port $port (pid $(cat "$RUN/$name.pid"))"
            return
        fi
        sleep 0.2
    done
    echo "$name server does not answer on port $port, see $RUN/$name.log" >&2
    exit 1
}

start vendor "$VENDOR_PORT" python3 "$STUBS/VendorServer/server.py" "$VENDOR_PORT"
start update "$UPDATE_PORT" python3 -m http.server --bind 127.0.0.1 "$UPDATE_PORT" --directory "$STUBS/UpdateServer"
