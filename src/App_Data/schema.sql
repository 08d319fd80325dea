-- Schema of the site's SQLite database (App_Data/zennoria.db).
-- SqliteDatabase runs this file once, when the database file does not exist yet.

-- Staff (agelgay). The staff registration extends this table.
CREATE TABLE Agelgay (
    Id                  INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_First_Name  TEXT NOT NULL,
    Agelgay_Middle_Name TEXT,
    Agelgay_Last_Name   TEXT
);

-- Security: roles (TypeOfUser) and user accounts. Passwords are SecurityManager.CreatePasswordHash values.
CREATE TABLE Roles (
    Id          INTEGER PRIMARY KEY AUTOINCREMENT,
    Role_Name   TEXT NOT NULL,
    Description TEXT,
    Creator     TEXT
);
CREATE TABLE Users (
    Id          INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_ID  INTEGER REFERENCES Agelgay(Id),
    UserName    TEXT NOT NULL UNIQUE,
    Password    TEXT NOT NULL,
    TypeOfUser  INTEGER REFERENCES Roles(Id)
);

-- Membership store of the Account/ pages (stubs/Membership).
CREATE TABLE Memberships (
    UserName TEXT PRIMARY KEY,
    Email    TEXT,
    Password TEXT NOT NULL
);

-- Seed: the five roles the menu knows, and the first administrator (user admin, password admin123).
INSERT INTO Roles (Id, Role_Name, Description, Creator) VALUES
    (1, 'አስተዳዳሪ', 'Administrator: the whole system', ''),
    (2, 'የሰው ሀብት', 'Human resources', ''),
    (3, 'ፋይናንስ', 'Finance', ''),
    (4, 'ኃላፊ', 'Boss: confirmations', ''),
    (5, 'ንብረት ክፍል', 'Store keeper', '');
INSERT INTO Agelgay (Id, Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Last_Name) VALUES (1, 'ስርዓት', 'አስተዳዳሪ', '');
INSERT INTO Users (Agelgay_ID, UserName, Password, TypeOfUser) VALUES (1, 'admin', 'F865B53623B121FD34EE5426C792E5C33AF8C2', 1);
