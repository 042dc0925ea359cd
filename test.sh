#!/bin/bash
# Builds everything and runs the tests under Mono with a display and the platform stand-in.
set -e
cd "$(dirname "$0")"
db=$(mktemp -u -t velvaBex-test.XXXXXX.db)
source ./stubs.sh "$db"
dotnet build src/velvaBex.csproj -nologo -v q
dotnet test tests/velvaBex.Tests -nologo
rm -f "$db"
