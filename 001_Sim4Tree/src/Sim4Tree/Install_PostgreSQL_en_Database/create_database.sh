#!/bin/bash
# (Re)creates a Sim4Tree database from sim4tree_schema.sql and sim4tree_seed.sql.
# Usage (as root, PostgreSQL 15 running on 127.0.0.1:5432):  create_database.sh [dbname]   (default: sim4tree)
# Creates the login role sim4tree/sim4tree if absent (SUPERUSER: the program runs server-side COPY FROM a file),
# drops and recreates the database owned by sim4tree with DateStyle 'ISO, DMY' and lc_monetary 'C',
# then loads schema and seed as sim4tree over TCP. Exits non-zero on any error.
set -euo pipefail
db="${1:-sim4tree}"
cd "$(dirname "$0")"   # the seed reads ../Resources/YieldTables/*.csv with \copy, relative to this folder
[[ "$db" =~ ^[a-z_][a-z0-9_]*$ ]] || { echo "invalid database name: $db" >&2; exit 2; }

pg() { runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 "$@"; }
pg -d postgres <<SQL
SET client_min_messages = warning;
SELECT 'CREATE ROLE sim4tree LOGIN SUPERUSER PASSWORD ''sim4tree''' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'sim4tree') \gexec
DROP DATABASE IF EXISTS $db WITH (FORCE);
CREATE DATABASE $db OWNER sim4tree ENCODING 'UTF8' TEMPLATE template0;
ALTER DATABASE $db SET datestyle = 'ISO, DMY';
ALTER DATABASE $db SET lc_monetary = 'C';
SQL

export PGPASSWORD=sim4tree
psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p 5432 -U sim4tree -d "$db" -1 -f sim4tree_schema.sql -f sim4tree_seed.sql
echo "database $db created"
