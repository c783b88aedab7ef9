#!/bin/bash
# Installs what is needed, builds everything and runs all tests (under Xvfb, with the stand-ins).
set -e
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build tests/Application_Installer.Tests/Application_Installer.Tests.csproj -nologo -v q
# The tests get their own drives and home folder (desktop, Mono's registry) for each run.
TESTROOT="$(mktemp -d)"
export WINDOWS_DRIVES="$TESTROOT/drives"
mkdir -p "$WINDOWS_DRIVES/C" "$TESTROOT/home" "$TESTROOT/registry"
export MONO_REGISTRY_PATH="$TESTROOT/registry"
source scripts/env.sh
export DOTNET_CLI_HOME="$HOME" NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}" HOME="$TESTROOT/home"
xvfb-run -a dotnet test tests/Application_Installer.Tests/Application_Installer.Tests.csproj --no-build -nologo "$@"
