#!/usr/bin/env bash
# The README's test command: builds ElviLio and runs every test under Mono, starting what the
# tests need (Xvfb when there is no display) and stopping it afterwards.
set -u
cd "$(dirname "$0")/.."
export LANG=C.UTF-8 MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "${work:-}"' EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 & pids+=($!)
  export DISPLAY=:97
  sleep 1
fi
# MariaDB for the MySQL mode: a private server on 127.0.0.1:3306 with its own data folder and a
# user with a password for the program's TCP connection (server=localhost).
work=$(mktemp -d)
mariadb-install-db --user=root --datadir="$work/data" >"$work/install.log" 2>&1
mariadbd --user=root --datadir="$work/data" --socket="$work/sock" --port=3306 \
  --bind-address=127.0.0.1 >"$work/mariadb.log" 2>&1 & pids+=($!)
for _ in $(seq 60); do mariadb-admin --socket="$work/sock" ping >/dev/null 2>&1 && break; sleep 0.5; done
mariadb --socket="$work/sock" -uroot -e "
  CREATE USER IF NOT EXISTS 'elvilio'@'localhost' IDENTIFIED BY 'elvilio';
  CREATE USER IF NOT EXISTS 'elvilio'@'127.0.0.1' IDENTIFIED BY 'elvilio';
  GRANT ALL ON *.* TO 'elvilio'@'localhost'; GRANT ALL ON *.* TO 'elvilio'@'127.0.0.1';"
# The SQL Server stand-in (stubs/tds_server.py) on 127.0.0.1:1433, its databases in a temp folder.
python3 stubs/tds_server.py "$work/tds" >"$work/tds.log" 2>&1 & pids+=($!)
timeout 1500 dotnet test tests/ElviLio.Tests "$@"
