#!/bin/bash
# Builds and starts velvaBex.exe with its stand-ins; the stand-in's database is platform.db.
set -e
cd "$(dirname "$0")"
source ./stubs.sh "$PWD/platform.db"
dotnet build src/velvaBex.csproj -nologo -v q
dotnet build src/updateGps -nologo -v q
cd src/bin/Debug/net48
mono velvaBex.exe
