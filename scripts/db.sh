#!/usr/bin/env bash
# Installs MariaDB if it is missing, starts it on 127.0.0.1:3306, creates the database PELLEDEX
# and its user, and loads Database/schema.sql when the database has no tables yet or when called
# with --reset (the schema drops and recreates every table).
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mariadbd >/dev/null && ! command -v mysqld >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mysqladmin ping >/dev/null 2>&1; then
  service mariadb start
fi
# As in SQL Server, a backslash in a string literal is a plain character ('' is the only escape).
mysql -uroot -e "SET GLOBAL sql_mode = CONCAT(@@GLOBAL.sql_mode, ',NO_BACKSLASH_ESCAPES')"
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS PELLEDEX CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'backend'@'localhost' IDENTIFIED BY 'backend';
CREATE USER IF NOT EXISTS 'backend'@'127.0.0.1' IDENTIFIED BY 'backend';
GRANT ALL ON PELLEDEX.* TO 'backend'@'localhost';
GRANT ALL ON PELLEDEX.* TO 'backend'@'127.0.0.1';
SQL
if [ "${1:-}" = "--reset" ] || ! mysql -uroot PELLEDEX -e "SELECT 1 FROM ProductBarCode LIMIT 0" >/dev/null 2>&1; then
  mysql -uroot PELLEDEX < Database/schema.sql
fi
