#!/bin/bash
# Builds and starts velvaBex.exe with its stand-ins.
set -e
cd "$(dirname "$0")"
source ./display.sh
dotnet build src/velvaBex.csproj -nologo -v q
cd src/bin/Debug/net48
mono velvaBex.exe
