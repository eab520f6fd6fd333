#!/bin/sh
# Installs what the tests need (Mono, MariaDB, unixODBC and its MariaDB driver, from Debian's
# packages), starts MariaDB with the test database, user and DSN, then builds the solution and
# runs every test under Mono. Run it as root.
set -e
cd "$(dirname "$0")"

missing=""
for package in mono-complete mariadb-server unixodbc odbc-mariadb tzdata; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

mysqladmin ping >/dev/null 2>&1 || service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS backend_test;
  CREATE USER IF NOT EXISTS 'backend'@'localhost' IDENTIFIED BY 'backend';
  GRANT ALL ON backend_test.* TO 'backend'@'localhost';"
grep -q '^\[BackEndTest\]' /etc/odbc.ini 2>/dev/null || cat >>/etc/odbc.ini <<'INI'
[BackEndTest]
Driver=MariaDB Unicode
Server=localhost
Database=backend_test
INI

export MONO_IOMAP=all
export MONO_EVENTLOG_TYPE="local:$(pwd)/tests/bin/eventlog"
dotnet test BackEnd.slnx
