#!/usr/bin/env bash
# ./run.sh test     installs what is missing, starts PostgreSQL and the stand-ins, builds, runs the tests
# ./run.sh window   starts the sync window (002_SyraRel) in run/, under Xvfb when no display is set
# ./run.sh service  starts the service host (001_SrvcSyncMobile) in run/, which starts SyraRel.exe there
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
# dotnet refuses to start when HOME names a folder that is not there.
[ -z "${HOME:-}" ] || mkdir -p "$HOME"

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v pg_ctlcluster >/dev/null || ! command -v locale-gen >/dev/null \
   || ! dpkg -s fonts-liberation >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth postgresql locales fonts-liberation >/dev/null
fi
# The programs run in pt-BR; the C library's locale gives the console its UTF-8.
if ! locale -a | grep -qi '^pt_BR.utf8$'; then
  sed -i 's/^# *pt_BR.UTF-8/pt_BR.UTF-8/' /etc/locale.gen && locale-gen >/dev/null
fi

# PostgreSQL stands in for the HR database: role, password and database as in 002_SyraRel/SsvrparConf.txt.
# A server killed with its session leaves its socket lock behind, naming a PID that may live again.
service postgresql status >/dev/null || rm -f /var/run/postgresql/.s.PGSQL.*.lock
service postgresql start >/dev/null
psql_admin() { LANG=C su postgres -c "psql -qtAc \"$1\""; }
[ "$(psql_admin "select 1 from pg_roles where rolname='syncmobile'")" = 1 ] || psql_admin "create role syncmobile login password 'syncmobile'"
# The tests reload their own database, surienel_testes, so the window's data stays.
for database in surienel surienel_testes; do
  [ "$(psql_admin "select 1 from pg_database where datname='$database'")" = 1 ] || psql_admin "create database $database owner syncmobile"
done
export PGPASSWORD=syncmobile PGOPTIONS="-c client_min_messages=warning"
db() { psql -qtA -h 127.0.0.1 -U syncmobile -d surienel "$@"; }
if [ "$(db -c "select 1 from pg_namespace where nspname='suricato'")" != 1 ]; then
  db -v ON_ERROR_STOP=1 -f stubs/Database/schema.sql -f stubs/Database/seed.sql
fi

mkdir -p run
for project in tests/SyraRel.Tests/SyraRel.Tests.csproj stubs/MobileApi/MobileApi.csproj stubs/SqlServer/SqlServer.csproj; do
  dotnet build -v q -nologo "$project" > run/build.log 2>&1 || { cat run/build.log; exit 1; }
done

# start_once PORT LOG COMMAND...: starts a stand-in unless its port already answers, then waits for it.
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
start_once() {
  local port=$1 log=$2; shift 2
  listening "$port" && return
  nohup "$@" > "$log" 2>&1 &
  for _ in $(seq 50); do listening "$port" && break; sleep 0.2; done
}
# SQL Server stand-in: the framework's SqlClient reaches PostgreSQL through it.
start_once 1433 run/sqlserver.log dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll
# The web API stand-in, at the address of the program's "webapi" setting.
start_once 59975 run/mobileapi.log dotnet stubs/MobileApi/bin/Debug/net10.0/MobileApi.dll \
  --urls http://127.0.0.1:59975 --data stubs/MobileApi/data.json

# Both programs run from one folder, so the service's Process.Start("SyraRel.exe") finds the window.
cp -r 002_SyraRel/bin/Debug/net48/. 001_SrvcSyncMobile/bin/Debug/net48/. run/
[ -f run/SsvrparConf.txt ] || cp 002_SyraRel/SsvrparConf.txt run/

case "${1:-test}" in
  test)
    runner=$(find "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console" -path '*net48*' -name xunit.console.exe | head -1)
    set +e
    xvfb=""; [ -n "${DISPLAY:-}" ] || xvfb="xvfb-run -a"
    LANG=pt_BR.UTF-8 $xvfb mono "$runner" tests/SyraRel.Tests/bin/Debug/net48/SyraRel.Tests.dll -noshadow -parallel none | tee run/tests.log
    status=${PIPESTATUS[0]}
    summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' run/tests.log | tail -1)
    read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
    echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed, ${skipped} skipped"
    [ "${total:-0}" -gt 0 ] && exit "$status" || exit 1 ;;
  window|service)
    # The forms' Windows font families, mapped onto Liberation Sans so that they lay out as designed.
    export FONTCONFIG_FILE=$PWD/stubs/Fonts/fonts.conf
    cd run
    program=SyraRel.exe; [ "$1" = window ] || program=SrvcSyncMobile.exe
    if [ -n "${DISPLAY:-}" ]; then LANG=pt_BR.UTF-8 exec mono $program; else LANG=pt_BR.UTF-8 exec xvfb-run -a mono $program; fi ;;
esac
