#!/usr/bin/env bash
# Starts the SQL Server stand-in (port 14330, database ElneVel.db, made from the schema and sample data
# when new), then the program under Mono. Build first: dotnet build ElneVel.sln
set -e
cd "$(dirname "$0")"
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 ElneVel.db ElneVel.DAL/ElneVel.sql ElneVel/SampleData.sql > sqlserver.log 2>&1 &
db=$!
trap 'kill $db' EXIT
until grep -q listening sqlserver.log; do sleep 0.2; done
cd ElneVel/bin/Debug/net48 && mono ElneVel.exe
