#!/bin/sh
# Builds both programs and the stand-in library, serves the site, runs the tests and stops the site.
set -e
cd "$(dirname "$0")"
dotnet build 001_UltimateSearchVB/UltimateSearchVB.csproj
dotnet build 002_FileDependencyApp/FileDependencyApp.csproj
trap '001_UltimateSearchVB/serve.sh stop' EXIT
SITE_URL=$(001_UltimateSearchVB/serve.sh start | sed -n 's/^Site: //p')
SITE_DIR=$(pwd)/001_UltimateSearchVB
export SITE_URL SITE_DIR
dotnet test tests/JobTests/JobTests.csproj
