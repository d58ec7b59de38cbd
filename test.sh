#!/usr/bin/env bash
# Installs Mono and PostgreSQL when missing, starts PostgreSQL, creates the pos role and the
# posdb database anew, loads POS_INTERFACE.sql and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete postgresql
fi
service postgresql start
export PGOPTIONS=--client-min-messages=warning

runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q <<'SQL'
DROP DATABASE IF EXISTS posdb WITH (FORCE);
DROP ROLE IF EXISTS pos;
CREATE ROLE pos LOGIN PASSWORD 'pos';
CREATE DATABASE posdb OWNER pos;
SQL
PGPASSWORD=pos psql -h 127.0.0.1 -U pos -d posdb -v ON_ERROR_STOP=1 -q -f src/DalriRio_DZFP_BW/DBProc/POS_INTERFACE.sql

dotnet test --logger "console;verbosity=normal"
