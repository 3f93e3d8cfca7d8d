#!/usr/bin/env bash
# Starts the local MariaDB server, creates the database pacscube, its user and table, and installs
# the ODBC data source PacsCube_MySQL system-wide. Run as root; safe to run twice.
set -euo pipefail
cd "$(dirname "$0")"
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
mariadb < schema.sql
mariadb -e "CREATE USER IF NOT EXISTS 'pacs'@'localhost' IDENTIFIED BY 'pacs';
            GRANT SELECT, INSERT, DELETE ON pacscube.* TO 'pacs'@'localhost';"
odbcinst -i -s -l -f odbc.ini
