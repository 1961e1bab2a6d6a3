#!/bin/bash
# Starts Debian's PostgreSQL cluster, creates the role and database that App.config's ConnectString
# names (ao), and loads db/ao.sql. It can run again without harm.
set -e
cd "$(dirname "$0")"
# A server killed without cleanup leaves its socket lock behind; with the cluster down it is stale.
pg_lsclusters -h | grep -q online || rm -f /var/run/postgresql/.s.PGSQL.*.lock
service postgresql start
as_postgres() { su postgres -c "psql -v ON_ERROR_STOP=1 -tAc \"$1\""; }
[ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'ao'")" = 1 ] || as_postgres "CREATE ROLE ao LOGIN PASSWORD 'ao'"
[ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname = 'ao'")" = 1 ] || as_postgres "CREATE DATABASE ao OWNER ao"
PGPASSWORD=ao PGOPTIONS="-c client_min_messages=warning" psql -q -v ON_ERROR_STOP=1 -h localhost -U ao -d ao -f ao.sql
