#!/usr/bin/env bash
# Starts the stand-in server (server.py) and the Coletor against it, from stubs/ so that ipconfig.xml is read.
# Usage: stubs/run.sh VolCTe <login> | stubs/run.sh DescargaLojaPRILALIO <1|0>
here=$(cd "$(dirname "$0")" && pwd)
python3 "$here/server.py" 8080 &
server=$!
trap 'kill $server' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null && break; sleep 0.1; done
cd "$here" && MONO_IOMAP=all LANG=pt_BR.UTF-8 http_proxy=http://127.0.0.1:8080 mono "$here/../src/bin/Debug/net48/Coletor.exe" "$@"
