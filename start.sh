#!/usr/bin/env bash
# The README's start command: builds ElviLio and starts it under Mono from its build output
# folder (print.htm and log/ land beside the exe), on an Xvfb display when there is none, with
# the stand-ins of stubs/ on PATH.
set -e
cd "$(dirname "$0")"
dotnet build src/ElviLio/ElviLio.csproj -nologo -v q
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:98
  sleep 1
fi
export PATH="$PWD/stubs:$PATH"
cd src/ElviLio/bin/Debug/net48
LANG=C.UTF-8 MONO_IOMAP=all exec mono ElviLio.exe
