#!/bin/bash
# Run as root: installs Mono and MariaDB if missing, starts MariaDB in MSSQL mode and loads the Employee schema.
set -e
cd "$(dirname "$0")"
if ! command -v mono > /dev/null || ! command -v mariadbd > /dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mariadb-server
fi
service mariadb start
mariadb -e "SET GLOBAL sql_mode = 'MSSQL'"
mariadb < src/VS2010_EntityFramework/EntityDataServices/EmployeeEntryWithDataService/DataService/Employee.sql
