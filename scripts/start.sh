#!/usr/bin/env bash
# Starts the web service on a clean checkout: installs what is missing, builds (which fills
# web/bin), starts MariaDB, fastcgi-mono-server4 (FenviLix at /, the conversion service's
# stand-in at /ConversionService) and nginx on 127.0.0.1:8080, and prints the service address.
# The D:\... files the service writes land in run/, its working folder.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$(pwd)
unset MONO_IOMAP
missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v nginx >/dev/null || missing+=(nginx-light)
command -v fastcgi-mono-server4 >/dev/null || missing+=(mono-fastcgi-server4)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi
bash scripts/db.sh
dotnet build BackEnd.csproj
mkdir -p run
# A host started before (from this or another checkout) is stopped first.
pkill -f "nginx: master process nginx -p .* -c scripts/nginx.conf" || true
pkill -f "fastcgi-mono-server4.exe --socket=tcp:127.0.0.1:9000" || true
sleep 1
cd run
setsid fastcgi-mono-server4 --socket=tcp:127.0.0.1:9000 \
  --applications="/:$root/web,/ConversionService:$root/stubs/ConversionService" \
  >fastcgi.log 2>&1 </dev/null &
cd "$root"
nginx -p "$root/" -c scripts/nginx.conf </dev/null >run/nginx.out 2>&1 || { cat run/nginx.out >&2; exit 1; }
for i in $(seq 1 60); do
  if curl -sf -o /dev/null -m 60 http://127.0.0.1:8080/FenviLix.asmx; then
    echo "FenviLix: http://127.0.0.1:8080/FenviLix.asmx"
    exit 0
  fi
  sleep 1
done
echo "FenviLix did not answer; see run/fastcgi.log" >&2
exit 1
