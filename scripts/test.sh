#!/bin/bash
# Installs what is needed, builds everything and runs all tests (under Xvfb, with the stand-ins).
set -e
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build tests/Application_Installer.Tests/Application_Installer.Tests.csproj -nologo -v q
export WINDOWS_DRIVES="$(mktemp -d)/drives"
export HOME_FOR_TESTS="$(dirname "$WINDOWS_DRIVES")"
source scripts/env.sh
xvfb-run -a dotnet test tests/Application_Installer.Tests/Application_Installer.Tests.csproj --no-build -nologo "$@"
