#!/bin/bash
# Starts the program as a user runs it: builds it, starts the SQL Server stand-in from stubs/ on the
# database made from the schema (EdiDb.db beside the program), then opens the main window in the
# program's own folder, where the SEF and EDI_Outbound settings point. The stand-in stops with it.
set -e
cd "$(dirname "$0")"
dotnet build -v q --nologo cSharp_Gen834X220A1.sln
OUT=src/bin/Debug/net48
mono stubs/SqlServerStandIn/bin/Debug/net48/SqlServerStandIn.exe "$OUT/EdiDb.sql" "$OUT/EdiDb.db" &
SERVER=$!
trap 'kill $SERVER' EXIT
cd "$OUT"
mono cSharp_Gen834X220A1.exe
