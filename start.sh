#!/usr/bin/env bash
# Builds and starts the Smart Infrared System with Mono: makes sure the local PostgreSQL server
# runs and has the program's role (the program makes its database and schema on the first start),
# and links the font stand-ins under the Windows names that the PDF code opens.
set -e
cd "$(dirname "$0")"
dotnet build SmartInfraredSystem.csproj -o build
bash scripts/prepare.sh build
cd build
exec mono SmartInfraredSystem.exe
