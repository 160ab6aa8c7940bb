#!/usr/bin/env bash
# Creates the four databases that src/Data/MyCon.cs names for a local server and loads one SQL
# file into each: tables, procedures, functions and seed data. Existing databases are dropped.
# Usage: db/load.sh   (MariaDB/MySQL running on localhost, root with an empty password)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
for pair in app_crdcom:crd.sql app_UADData:uad.sql app_DMS:dms.sql dev_qt:qt.sql; do
  db=${pair%%:*}
  file=$here/${pair##*:}
  mariadb -uroot -e "DROP DATABASE IF EXISTS \`$db\`; CREATE DATABASE \`$db\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
  mariadb -uroot "$db" < "$file"
done
