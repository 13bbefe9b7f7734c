#!/usr/bin/env bash
# Builds the program and runs all tests on a fresh machine: installs what is missing from Debian's
# packages, writes the sample Paradox tables, starts Xvfb and the Firebird server on localhost and
# creates the sample Maestro database, then runs dotnet test.
set -euo pipefail
cd "$(dirname "$0")/.."

packages=(mono-complete xvfb pxlib-dev gcc firebird3.0-server firebird3.0-utils)
missing=()
for package in "${packages[@]}"; do
    dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}"
fi

# Sample data: the Paradox tables of the sample Planner project and installation folders.
out=tests/data/out
rm -rf "$out"
mkdir -p "$out/paradox" "$out/paradox-keyed" "$out/project" "$out/installation"
gcc -o "$out/paradoxgen" tests/data/paradoxgen.c -lpx
"$out/paradoxgen" tests/data/paradox.txt "$out/paradox"
"$out/paradoxgen" tests/data/paradox.txt "$out/paradox-keyed" key
"$out/paradoxgen" tests/data/project.txt "$out/project"
"$out/paradoxgen" tests/data/installation.txt "$out/installation"

if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 >/dev/null 2>&1 &
    export DISPLAY=:99
fi

# The sample Maestro database, on the Firebird server of this machine.
pgrep -x firebird >/dev/null || /usr/sbin/fbguard -daemon -forever </dev/null >/dev/null 2>&1
. /etc/firebird/3.0/SYSDBA.password
database="$(pwd)/$out/maestro.fdb"
for try in $(seq 30); do
    { echo "CREATE DATABASE 'localhost:$database' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD';"; cat tests/data/maestro.sql; } \
        | isql-fb -q >/dev/null 2>&1 && break
    sleep 1
done
export C4IMPORTER_FB="DataSource=localhost;Database=$database;User=SYSDBA;Password=$ISC_PASSWORD"

dotnet test tests/C4Importer.Tests.csproj
