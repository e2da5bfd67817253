#!/usr/bin/env bash
# Installs what the project needs on a fresh Debian machine (run as root) and prepares MariaDB:
# the databases and the user that 002_SimulateurPP/appsettings.json and the tests name.
set -euo pipefail
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v mariadbd >/dev/null || need+=(mariadb-server)
command -v import >/dev/null || need+=(imagemagick)
command -v gcc >/dev/null || need+=(gcc)
command -v python3 >/dev/null || need+=(python3)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
# The schema names some tables in two cases (Application_Parametre, application_parametre), as MySQL on Windows
# allows: table names compared without case.
cnf=/etc/mysql/mariadb.conf.d/60-simulateurpp.cnf
if [ ! -f "$cnf" ]; then
  printf '[mysqld]\nlower_case_table_names = 1\n' > "$cnf"
  mariadb-admin ping >/dev/null 2>&1 && mariadb-admin shutdown
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
  (service mariadb start || service mysql start) >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS simulateurpp CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS simulateurpp_tests CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'simulateurpp'@'localhost' IDENTIFIED BY 'simulateurpp';
CREATE USER IF NOT EXISTS 'simulateurpp'@'127.0.0.1' IDENTIFIED BY 'simulateurpp';
GRANT ALL PRIVILEGES ON `simulateurpp%`.* TO 'simulateurpp'@'localhost';
GRANT ALL PRIVILEGES ON `simulateurpp%`.* TO 'simulateurpp'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
# Native stand-in for shell32's SHGetKnownFolderPath: copied beside SimulateurPP.exe by the build, and
# installed in /usr/local/lib for the test runner, which runs a shadow copy of SimulateurPP.exe.
ici="$(cd "$(dirname "$0")" && pwd)"
so="$ici/stubs/shell32/bin/libshell32.so"
if [ ! -f "$so" ] || [ "$ici/stubs/shell32/shell32.c" -nt "$so" ]; then
  mkdir -p "$(dirname "$so")"
  gcc -shared -fPIC -O2 -o "$so" "$ici/stubs/shell32/shell32.c"
fi
if ! cmp -s "$so" /usr/local/lib/libshell32.so; then
  install -m 755 "$so" /usr/local/lib/libshell32.so && ldconfig
fi
