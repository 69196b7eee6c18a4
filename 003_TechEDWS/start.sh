#!/bin/bash
# Serves wsCustomers.asmx at http://127.0.0.1:8003/wsCustomers.asmx after `dotnet build`: starts the
# SQL Server stand-in (stubs/sqlserver), fastcgi-mono-server4 and nginx, all on loopback, and stops
# them when it ends (Ctrl-C or kill).
cd "$(dirname "$0")"
trap 'exit' INT TERM
trap 'kill $(jobs -p) 2>/dev/null' EXIT
python3 ../stubs/sqlserver/server.py &
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9003 &
nginx -p "$PWD/" -c nginx.conf &
wait
