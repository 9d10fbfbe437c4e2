#!/usr/bin/env bash
# Installs and starts what the program and its tests need (Mono, Xvfb, PostgreSQL), and makes the
# sample database "taxsample" anew from src/F_DBContext/Schema.sql and stubs/SampleData.sql.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! compgen -G "/usr/lib/postgresql/*/bin/postgres" >/dev/null; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -q
    apt-get install -y -q mono-complete xvfb xauth postgresql
fi
pg_lsclusters -h | while read -r version cluster _; do pg_ctlcluster "$version" "$cluster" start >/dev/null 2>&1 || true; done
until pg_isready -q -h localhost; do sleep 1; done
su postgres -c "psql -q -c \"DO \\\$\\\$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'tax') THEN CREATE ROLE tax LOGIN CREATEDB PASSWORD 'tax'; END IF; END\\\$\\\$\""
export PGPASSWORD=tax
psql -q -h localhost -U tax -d postgres -c "DROP DATABASE IF EXISTS taxsample WITH (FORCE)" -c "CREATE DATABASE taxsample"
psql -q -h localhost -U tax -d taxsample -v ON_ERROR_STOP=1 -f src/F_DBContext/Schema.sql -f stubs/SampleData.sql
