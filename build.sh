#!/usr/bin/env bash
# ./build.sh test    installs what a fresh machine lacks, starts the database, builds and runs the tests
# ./build.sh start   the same preparation, then builds and starts the program
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1

install_packages() {
  if ! command -v mono >/dev/null || ! command -v mariadbd >/dev/null; then
    local sudo=""
    [ "$(id -u)" = 0 ] || sudo="sudo"
    $sudo apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y mono-devel libgdiplus xvfb xauth mariadb-server fonts-wqy-zenhei
  fi
}

db_answers() {
  (exec 3<>/dev/tcp/127.0.0.1/3306) 2>/dev/null
}

# A private MariaDB on 127.0.0.1:3306 with its data outside the repository, and the user xml/DbSetting.xml names.
start_database() {
  db_answers && return 0
  local data="${TOFMS_DB_DIR:-$HOME/.tofms-mariadb}" user
  user="$(id -un)"
  mkdir -p "$data"
  if [ ! -d "$data/mysql" ]; then
    mariadb-install-db --user="$user" --datadir="$data" --auth-root-authentication-method=normal >"$data/install.log" 2>&1
  fi
  nohup mariadbd --user="$user" --datadir="$data" --bind-address=127.0.0.1 --port=3306 \
    --socket="$data/mysqld.sock" --pid-file="$data/mysqld.pid" >"$data/server.log" 2>&1 &
  for _ in $(seq 60); do db_answers && break; sleep 0.5; done
  mariadb --socket="$data/mysqld.sock" -uroot -e "CREATE USER IF NOT EXISTS 'tofms'@'127.0.0.1' IDENTIFIED BY 'tofms';
    CREATE USER IF NOT EXISTS 'tofms'@'localhost' IDENTIFIED BY 'tofms';
    GRANT ALL PRIVILEGES ON *.* TO 'tofms'@'127.0.0.1'; GRANT ALL PRIVILEGES ON *.* TO 'tofms'@'localhost';"
}

install_packages
start_database

case "${1:-}" in
  test)
    dotnet build tests/TOFMS.Tests.csproj -v q -nologo
    out=tests/bin/Debug/net48
    set +e
    # Mono reports X11 errors of controls placed before their window is mapped; they are harmless and left out.
    # Each test is named as it starts and ends, and the run is cut off well inside CI's own limit, so a test that hangs is named.
    timeout 900 xvfb-run -a mono "$out/xunit.console.exe" "$out/TOFMS.Tests.dll" -noshadow -parallel none -verbose \
      | grep --line-buffered -v -E '^(X11 Error encountered|  Error:|  Request:|  Resource ID:|  Serial:|  Hwnd:|  Control:|  at )' \
      | tee test-output.txt
    status=${PIPESTATUS[0]}
    set -e
    summary=$(grep -E "Total: [0-9]+" test-output.txt | tail -n 1)
    if [ -z "$summary" ]; then
      echo "0 passed, 1 failed (the runner printed no totals)"
      exit 1
    fi
    total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
    failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
    errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
    skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
    echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
    exit "$status"
    ;;
  start)
    dotnet build src/TOFMS.csproj -v q -nologo
    if [ -n "${DISPLAY:-}" ]; then
      mono src/bin/Debug/net48/TOFMS.exe
    else
      xvfb-run -a -s "-screen 0 1920x1080x24" mono src/bin/Debug/net48/TOFMS.exe
    fi
    ;;
  *)
    echo "usage: ./build.sh test|start" >&2
    exit 2
    ;;
esac
