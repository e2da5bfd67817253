#!/usr/bin/env bash
# Starts SimulateurPP: setup (MariaDB, shell32 stand-in), the stand-in servers, the build when a source
# is newer than the program, then SimulateurPP.exe under Mono (in Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
bash setup.sh
bash stubs/servers/run.sh start
exe=002_SimulateurPP/bin/Debug/net48/SimulateurPP.exe
if [ ! -f "$exe" ] || [ -n "$(find 001_FenneTix 002_SimulateurPP stubs Directory.Build.props -newer "$exe" \
     -type f ! -path '*/bin/*' ! -path '*/obj/*' ! -path 'stubs/servers/*' -print -quit)" ]; then
  dotnet build -nologo -v q 002_SimulateurPP/SimulateurPP.csproj
fi
cd "$(dirname "$exe")"
if [ -z "${DISPLAY:-}" ]; then
  exec env MONO_IOMAP=all xvfb-run -a mono SimulateurPP.exe "$@"
fi
exec env MONO_IOMAP=all mono SimulateurPP.exe "$@"
