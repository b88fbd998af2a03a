#!/usr/bin/env bash
# Builds the project, starts the database and the web host (scripts/start.sh: FenviLix and the
# conversion service's stand-in) and runs the tests under Mono, installing what is missing.
set -euo pipefail
cd "$(dirname "$0")/.."
# The code writes to fixed D:\... paths; Mono keeps each as a file name in the working folder.
# MONO_IOMAP (any value) would map the backslashes for file writes but not for directories.
unset MONO_IOMAP
bash scripts/db.sh --reset
bash scripts/start.sh
dotnet test tests/Tests.csproj | tee run/test.out
# The closing line in the plain form: N passed, N failed.
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' run/test.out | tail -1
