-- For MariaDB, standing in for SQL Server; load it as root.
CREATE DATABASE IF NOT EXISTS Employee;
USE Employee;
CREATE TABLE IF NOT EXISTS tblEmp (EmpID smallint NOT NULL PRIMARY KEY, FirstName nvarchar(50), LastName nvarchar(50),
    Age smallint, Sex nvarchar(50), City nvarchar(50), Country nvarchar(50));
CREATE TABLE IF NOT EXISTS tblCompDtls (EmpId smallint NOT NULL PRIMARY KEY, Grade nvarchar(50), Level nvarchar(50),
    Salary decimal(18, 2), Stocks int, CONSTRAINT FK_tblCompDtls_tblEmp FOREIGN KEY (EmpId) REFERENCES tblEmp (EmpID));
CREATE USER IF NOT EXISTS 'employee'@'localhost' IDENTIFIED BY 'employee';
GRANT ALL ON Employee.* TO 'employee'@'localhost';
