#!/usr/bin/env bash
# The README's test command: builds ElviLio and runs every test under Mono, starting what the
# tests need (Xvfb when there is no display) and stopping it afterwards.
set -u
cd "$(dirname "$0")/.."
export LANG=C.UTF-8 MONO_IOMAP=all
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 & pids+=($!)
  export DISPLAY=:97
  sleep 1
fi
dotnet test tests/ElviLio.Tests
