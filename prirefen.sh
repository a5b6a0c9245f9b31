#!/usr/bin/env bash
# ./prirefen.sh test   installs what is missing, builds, runs the tests under Xvfb
# ./prirefen.sh start  builds and starts PrireFen from its output folder (under Xvfb without a display)
# Both start the translation services' stand-in (stubs/TranslationServer) and point http_proxy at it.
set -euo pipefail
cd "$(dirname "$0")"

missing=""
command -v mono >/dev/null || missing="$missing mono-complete"
command -v xvfb-run >/dev/null || missing="$missing xvfb xauth"
[ -e /usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf ] || missing="$missing fonts-droid-fallback"
if [ -n "$missing" ]; then
    sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $missing
fi

dotnet build -nologo -v q stubs/TranslationServer
if [ "${1:-}" = test ]; then dotnet build -nologo -v q tests/PrireFen.Tests; else dotnet build -nologo -v q src/PrireFen; fi

port=${PRIREFEN_PROXY_PORT:-18731}
mono stubs/TranslationServer/bin/Debug/net48/TranslationServer.exe "$port" &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do sleep 0.2; done
export http_proxy=http://127.0.0.1:$port MONO_IOMAP=all
display=""; [ -n "${DISPLAY:-}" ] || display="xvfb-run -a"

case "${1:-}" in
    test) $display dotnet test --no-build tests/PrireFen.Tests ;;
    start) cd src/PrireFen/bin/Debug/net48 && $display mono PrireFen.exe ;;
    *) echo "usage: $0 test|start" >&2; exit 2 ;;
esac
