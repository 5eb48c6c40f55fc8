#!/bin/bash
set -e
if ! command -v mono > /dev/null || ! command -v mariadbd > /dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mariadb-server
fi
service mariadb start
mariadb -e "SET GLOBAL sql_mode = 'MSSQL'"
mariadb < "$(dirname "$0")"/src/VS2010_EntityFramework/EntityDataServices/EmployeeEntryWithDataService/DataService/Employee.sql
