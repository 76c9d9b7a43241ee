#!/usr/bin/env bash
# Builds everything, then runs the tests under Xvfb and Mono, each run with a registry of its own.
set -eu
cd "$(dirname "$0")/.."
dotnet build nodokaGuiEdit.sln
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
HOME=$(mktemp -d)
MONO_REGISTRY_PATH=$(mktemp -d)
export HOME MONO_REGISTRY_PATH
xvfb-run -a mono "$runner" tests/nodokaGuiEdit.Tests/bin/Debug/net48/nodokaGuiEdit.Tests.dll
