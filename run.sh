#!/usr/bin/env bash
# ./run.sh test   installs what is needed, builds, and runs the tests under the 32-bit runtime.
# ./run.sh start  builds and starts the program (under xvfb-run when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
tools/setup.sh
export MONO_CONFIG="$PWD/.mono32/config"
mono32="$PWD/.mono32/usr/bin/mono-sgen"
case "${1:-test}" in
    test)
        dotnet build tests/Tests.csproj -nologo -v q
        packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
        xvfb-run -a -s "-screen 0 1024x768x24" "$mono32" \
            "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.x86.exe" \
            tests/bin/Debug/net48/Tests.dll -noshadow | tee .mono32/tests.log || status=$?
        sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/echo "$((\1-\2-\3-\4)) passed, $((\2+\3)) failed"/p' .mono32/tests.log | sh
        exit "${status:-0}"
        ;;
    start)
        dotnet build src/Game.csproj -nologo -v q
        if [ -n "${DISPLAY:-}" ]; then
            "$mono32" src/bin/Debug/net48/Game.exe
        else
            xvfb-run -a -s "-screen 0 1024x768x24" "$mono32" src/bin/Debug/net48/Game.exe
        fi
        ;;
    *) echo "usage: $0 test|start" >&2; exit 2 ;;
esac
