#!/usr/bin/env bash
# Builds the project and runs the tests under Mono against MariaDB, installing what is missing.
set -euo pipefail
cd "$(dirname "$0")/.."
# The code writes to fixed D:\... paths; Mono keeps each as a file name in the working folder.
# MONO_IOMAP (any value) would map the backslashes for file writes but not for directories.
unset MONO_IOMAP
if ! command -v mono >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
fi
bash scripts/db.sh
dotnet test tests/Tests.csproj
