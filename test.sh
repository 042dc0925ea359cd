#!/bin/bash
# Builds everything and runs the tests under Mono with a display.
set -e
cd "$(dirname "$0")"
source ./display.sh
dotnet build src/velvaBex.csproj -nologo -v q
dotnet test tests/velvaBex.Tests -nologo
