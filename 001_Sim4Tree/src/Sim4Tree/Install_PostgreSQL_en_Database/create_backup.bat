#!/bin/sh
# Full back-up of the Sim4Tree database (Extra > "Volledige back-up database..."):  create_backup.bat <file>
# Shell form for this machine: pg_dump (custom format) of the database that config.xml next to Sim4Tree.exe names.
cfg=$(cat "$(dirname "$0")/../config.xml")
get() { echo "$cfg" | sed -n "s:.*<$1>\(.*\)</$1>.*:\1:p"; }
PGPASSWORD=$(get password) exec pg_dump -h "$(get hostname)" -p "$(get port)" -U "$(get username)" -F c -f "$1" "$(get databasename)"
