#!/usr/bin/env bash
# Builds the project and runs the tests under Mono, installing what is missing.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
if ! command -v mono >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
fi
dotnet test tests/Tests.csproj
