#!/usr/bin/env bash
# Builds the program and the licence service stand-in (stubs/), starts the stand-in in the
# background, runs the program under Mono and stops the stand-in when the program exits.
set -e
cd "$(dirname "$0")"
dotnet build stubs/LicenceService/LicenceService.csproj -v q -nologo
mono stubs/LicenceService/bin/Debug/net48/LicenceService.exe &
stub=$!
trap 'kill $stub' EXIT
sleep 2
mono src/bin/Debug/net48/SitemapCreator.exe
