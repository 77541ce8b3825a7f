-- Database, program user and tables of recrruit2, with one admin account.
-- Run as MariaDB's root: mariadb -u root < db/setup.sql (it drops and recreates the database).
DROP DATABASE IF EXISTS recrruit2;
CREATE DATABASE recrruit2 CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'recrruit2'@'localhost' IDENTIFIED BY 'recrruit2';
CREATE USER IF NOT EXISTS 'recrruit2'@'127.0.0.1' IDENTIFIED BY 'recrruit2';
GRANT ALL PRIVILEGES ON recrruit2.* TO 'recrruit2'@'localhost';
GRANT ALL PRIVILEGES ON recrruit2.* TO 'recrruit2'@'127.0.0.1';
USE recrruit2;

-- The code reads SELECT * by position: keep each table's column order.
CREATE TABLE Users (
    id INT AUTO_INCREMENT PRIMARY KEY,
    Email VARCHAR(64) NOT NULL DEFAULT '',
    Password VARCHAR(64) NOT NULL DEFAULT '',
    Name VARCHAR(100) NOT NULL DEFAULT '',
    Surname VARCHAR(100) NOT NULL DEFAULT '',
    Patronymic VARCHAR(100) NOT NULL DEFAULT '',
    Country INT NOT NULL DEFAULT 0,
    Gender INT NOT NULL DEFAULT 0,
    Date_born DATE NOT NULL DEFAULT '2000-01-01',
    Is_Admin INT NOT NULL DEFAULT 0
);

CREATE TABLE Recruits (
    id INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL DEFAULT '',
    Surname VARCHAR(100) NOT NULL DEFAULT '',
    Patronymic VARCHAR(100) NOT NULL DEFAULT '',
    Photo LONGBLOB,
    Date_of_born DATE NOT NULL DEFAULT '2000-01-01',
    Pasport_series VARCHAR(10) NOT NULL DEFAULT '',
    Passport_number VARCHAR(20) NOT NULL DEFAULT '',
    Place_registration VARCHAR(255) NOT NULL DEFAULT '',
    Place_living VARCHAR(255) NOT NULL DEFAULT '',
    Phone_number VARCHAR(20) NOT NULL DEFAULT '',
    SNILS VARCHAR(20) NOT NULL DEFAULT '',
    INN VARCHAR(20) NOT NULL DEFAULT '',
    Place_Study_Work VARCHAR(255) NOT NULL DEFAULT '',
    Personal_Quality VARCHAR(255) NOT NULL DEFAULT '',
    Military_Branch VARCHAR(100) NOT NULL DEFAULT '',
    Relatives INT NOT NULL DEFAULT 0,
    Results_Medical_Examination INT NOT NULL DEFAULT 0,
    Summon INT NOT NULL DEFAULT 0,
    Military_Office INT NOT NULL DEFAULT 0,
    date_appear_summons INT NOT NULL DEFAULT 0
);

CREATE TABLE Relatives (
    id INT AUTO_INCREMENT PRIMARY KEY,
    Recruit_id INT NOT NULL DEFAULT 0,
    Name VARCHAR(100) NOT NULL DEFAULT '',
    Surname VARCHAR(100) NOT NULL DEFAULT '',
    Patronymic VARCHAR(100) NOT NULL DEFAULT '',
    Degree VARCHAR(50) NOT NULL DEFAULT '',
    Place_living VARCHAR(255) NOT NULL DEFAULT '',
    Phone_number VARCHAR(20) NOT NULL DEFAULT ''
);

CREATE TABLE Med_exam (
    id INT AUTO_INCREMENT PRIMARY KEY,
    Conclusion VARCHAR(255) NOT NULL DEFAULT '',
    Diagnosis VARCHAR(255) NOT NULL DEFAULT '',
    Date_medexam DATE NOT NULL DEFAULT '2000-01-01',
    LastNameInitials VARCHAR(100) NOT NULL DEFAULT ''
);

CREATE TABLE Summons (
    id INT AUTO_INCREMENT PRIMARY KEY,
    date_send DATE NOT NULL DEFAULT '2000-01-01',
    date_appear DATE NOT NULL DEFAULT '2000-01-01',
    purpose VARCHAR(255) NOT NULL DEFAULT '',
    Recruit INT NOT NULL DEFAULT 0
);

CREATE TABLE military_office (
    id INT AUTO_INCREMENT PRIMARY KEY,
    NumberOffice INT NOT NULL DEFAULT 0,
    Name VARCHAR(255) NOT NULL DEFAULT '',
    Phone_Number VARCHAR(20) NOT NULL DEFAULT '',
    Locate VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE Staff (
    id INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL DEFAULT '',
    Surname VARCHAR(100) NOT NULL DEFAULT '',
    Patronymic VARCHAR(100) NOT NULL DEFAULT '',
    Millitary_Office INT NOT NULL DEFAULT 0
);

-- E-mail and password are stored as Encryption.hashString stores them: SHA-256 hex.
INSERT INTO Users(Email, Password, Name, Surname, Patronymic, Country, Gender, Date_born, Is_Admin)
VALUES (SHA2('admin@recrruit2.local', 256), SHA2('admin', 256), 'Администратор', '', '', 0, 0, '2000-01-01', 1);
