#!/usr/bin/env bash
# Starts PostgreSQL (Debian's package) and the SQL Server stand-in on 127.0.0.1:1433, unless it already listens.
# The stand-in applies src/Sql/schema.sql and seed.sql when the database is empty. Its log: stubs/SqlServer/sqlserver.log
set -eu
here=$(cd "$(dirname "$0")" && pwd)
listening() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }
listening && exit 0
pg_ctlcluster "$(ls /etc/postgresql | sort -V | tail -1)" main start 2>/dev/null || true
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\""
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='lorvelio'\" | grep -q 1 || psql -qc 'CREATE DATABASE lorvelio'"
dotnet build -v q -nologo "$here/SqlServer.csproj" >/dev/null
nohup dotnet "$here/bin/Debug/net10.0/SqlServer.dll" > "$here/sqlserver.log" 2>&1 &
for i in $(seq 60); do listening && exit 0; sleep 1; done
cat "$here/sqlserver.log"; exit 1
