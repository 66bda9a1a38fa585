#!/bin/bash
# ./run.sh test  : installs what is needed, builds, runs the tests
# ./run.sh start : builds, starts the stand-in server, then the program (under Xvfb without a display)
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

install() {
  if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || [ ! -e /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ] \
     || [ ! -e /usr/share/fonts/truetype/wqy/wqy-microhei.ttc ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -qq
    apt-get install -y -qq mono-complete xvfb xauth fonts-wqy-microhei >/dev/null
  fi
}

build() {
  dotnet build tests/InventoryTests.csproj -c Release -nologo -v q
  dotnet build stubs/InventoryPos/InventoryPos.csproj -c Release -nologo -v q
}

case "$1" in
  test)
    install
    build
    runner=$(find ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 -name xunit.console.exe)
    set +e
    xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" bin/tests/InventoryTests.dll -noshadow -parallel none \
      -xml bin/tests/results.xml 2>&1 | grep -v '^SendMessage ('
    status=${PIPESTATUS[0]}
    set -e
    python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("bin/tests/results.xml").getroot().find("assembly")
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
    exit $status
    ;;
  start)
    install
    build
    mono bin/server/InventoryServer.exe 8090 serverdata &
    server=$!
    trap 'kill $server' EXIT
    sleep 1
    cd bin
    if [ -z "$DISPLAY" ]; then
      xvfb-run -a -s "-screen 0 1280x1024x24" mono InventoryWinPro.exe
    else
      mono InventoryWinPro.exe
    fi
    ;;
  *)
    echo "usage: ./run.sh test|start"; exit 2 ;;
esac
