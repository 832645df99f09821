#!/usr/bin/env bash
# The test command: installs what is missing, builds the solution, runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v gcc >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb gcc
fi
export MONO_IOMAP=all
mkdir -p stubs/user32/bin
gcc -shared -fPIC -o stubs/user32/bin/libuser32.so stubs/user32/user32.c -l:libgdiplus.so.0
dotnet build Project.sln
xvfb-run -a dotnet test tests/Tests.csproj --no-build
