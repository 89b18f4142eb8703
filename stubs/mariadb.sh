#!/usr/bin/env bash
# Stand-in for SQL Server: starts Debian's mariadb-server on this machine only, with its own data folder,
# sql_mode MSSQL (so [bracketed] names work) and lower_case_table_names=1, then loads EDOKA's schema
# (EDOKA_Database/sql/edoka.sql) anew into the database dbo for the user edoka.
# Connection string for tests and the example (the setting EDOKA_CONNECTIONSTRING):
#   Server=localhost;Port=3307;Database=dbo;User ID=edoka;Password=edoka
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dir=${EDOKA_DB_DIR:-/tmp/edoka-mariadb}
port=${EDOKA_DB_PORT:-3307}
sock=$dir/mysqld.sock
if ! mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1; then
  rm -rf "$dir" && mkdir -p "$dir"
  mariadb-install-db --no-defaults --user=root --datadir="$dir/data" >"$dir/install.log"
  mariadbd --no-defaults --user=root --datadir="$dir/data" --socket="$sock" --pid-file="$dir/mysqld.pid" \
    --port="$port" --bind-address=localhost --sql-mode=MSSQL --lower-case-table-names=1 \
    --log-error="$dir/error.log" >/dev/null 2>&1 &
  for _ in $(seq 60); do mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb --socket="$sock" -uroot <<'SQL'
DROP DATABASE IF EXISTS dbo;
CREATE DATABASE dbo;
CREATE USER IF NOT EXISTS 'edoka'@'localhost' IDENTIFIED BY 'edoka';
CREATE USER IF NOT EXISTS 'edoka'@'%' IDENTIFIED BY 'edoka';
GRANT ALL ON dbo.* TO 'edoka'@'localhost';
GRANT ALL ON dbo.* TO 'edoka'@'%';
SQL
mariadb --socket="$sock" -uroot dbo <"$here/../EDOKA_Database/sql/edoka.sql"
echo "database stand-in ready on localhost:$port (database dbo)"
