#!/bin/bash
# Zakłada bazę danych programu (domyślnie evnerix) i użytkownika evnerix, i wczytuje schemat,
# jeśli baza jest pusta. Z --od-nowa baza jest najpierw usuwana.
set -e
baza=${1:-evnerix}
[ "$2" = "--od-nowa" ] && mysql -e "DROP DATABASE IF EXISTS \`$baza\`"
mysql -e "CREATE DATABASE IF NOT EXISTS \`$baza\` CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci;
  CREATE USER IF NOT EXISTS 'evnerix'@'localhost' IDENTIFIED BY 'evnerix';
  GRANT ALL PRIVILEGES ON \`$baza\`.* TO 'evnerix'@'localhost';"
if [ -z "$(mysql -N -e "SHOW TABLES" "$baza")" ]; then
  mysql "$baza" < "$(dirname "$0")/EvneRix.sql"
fi
