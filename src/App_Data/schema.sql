-- Schema of the site's SQLite database (App_Data/zennoria.db).
-- SqliteDatabase runs this file once, when the database file does not exist yet.

-- Lookup tables (src/LookUp pages).
CREATE TABLE Region (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Region_Name TEXT NOT NULL,
    Region_Code TEXT,
    Region_City TEXT,
    Region_Location TEXT,
    Region_Description TEXT
);
CREATE TABLE Zone (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Zone_Name TEXT NOT NULL,
    Zone_Code TEXT,
    Zone_City TEXT,
    Zone_Region INTEGER NOT NULL REFERENCES Region(Id),
    Zone_Location TEXT,
    Zone_Description TEXT
);
CREATE TABLE Woreda (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Woreda_Name TEXT NOT NULL,
    Woreda_Region INTEGER REFERENCES Region(Id),
    Woreda_Zone INTEGER REFERENCES Zone(Id),
    Woreda_Town TEXT,
    Woreda_Location TEXT,
    Woreda_Description TEXT
);
CREATE TABLE Maereg (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Maereg_Name TEXT NOT NULL,
    Maereg_Type TEXT,
    Maereg_Description TEXT
);
CREATE TABLE AgelglotZerf (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelglot_Zerf_Name TEXT NOT NULL,
    Agelglot_Zerf_Description TEXT
);
CREATE TABLE AbnetTemhrtDereja (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Abnet_Temhrt_Dereja_Name TEXT NOT NULL,
    Abnet_Temhrt_Dereja_Description TEXT
);
CREATE TABLE AgelglotMedib (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelglot_Medib_Name TEXT NOT NULL,
    Agelglot_Medib_Description TEXT
);
CREATE TABLE QuseTypeName (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Quse_Type_Name TEXT NOT NULL,
    Quse_Type_Description TEXT
);
CREATE TABLE AgelglotShumet (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelglot_Shumet_Name TEXT NOT NULL,
    Agelglot_shumet_Description TEXT
);
CREATE TABLE AskualaTemhrtDereja (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Askuala_Temhrt_Dereja_Name TEXT NOT NULL,
    Askuala_Temhrt_Dereja_Description TEXT
);
CREATE TABLE FamilyRelationship (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Family_Relation_Ship_Name TEXT NOT NULL,
    Family_Relation_Ship_Description TEXT
);
CREATE TABLE HouseType (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    House_Type_Name TEXT NOT NULL,
    House_Type_Description TEXT
);
CREATE TABLE KifyaNames (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Kifya_Type__Name TEXT NOT NULL,
    Name_Description TEXT
);
CREATE TABLE Metedaderia (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Metedaderia_Name TEXT NOT NULL,
    Metedaderia_Description TEXT
);
CREATE TABLE YekhinetDereja (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Yekhinet_Derejawoch_Name TEXT NOT NULL,
    Yekhinet_Derejawoch_Description TEXT
);

-- Staff (agelgay). Columns in the order the pages read a staff row (LoaAgelgayInformation [0]..[30]);
-- dates are Gregorian. The recruitment confirmations fill the Boss_/HR_ columns.
CREATE TABLE Agelgay (
    Id                      INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_Menfesawi_Maereg INTEGER REFERENCES Maereg(Id),
    Agelgay_Alemawi_Maereg  INTEGER REFERENCES Maereg(Id),
    Agelgay_First_Name      TEXT NOT NULL,
    Agelgay_Middle_Name     TEXT,
    Agelgay_Last_Name       TEXT,
    Agelgay_Kirstna_Sim     TEXT,
    Agelgay_Gender          TEXT,
    Agelgay_Yetwulid_Zemen  DATETIME,
    Agelgay_Yetmhrt_Dereja  INTEGER REFERENCES AskualaTemhrtDereja(Id),
    Agelgay_Yekitir_Ken     DATETIME,
    Agelgay_Yesira_Zerf     INTEGER REFERENCES AgelglotZerf(Id),
    Agelgay_Demoz           NUMERIC,
    Agelgay_Yetwuld_Hager   TEXT,
    Agelgay_Yetwuld_Kelil   INTEGER REFERENCES Region(Id),
    Agelgay_Yetwuld_Zone    INTEGER REFERENCES Zone(Id),
    Agelgay_Yetwuld_Woreda  INTEGER REFERENCES Woreda(Id),
    Agelgay_Yetwuld_Kebele  TEXT,
    Agelgay_Menoria_Hager   TEXT,
    Agelgay_Menoria_Kelil   INTEGER REFERENCES Region(Id),
    Agelgay_Menoria_Zone    INTEGER REFERENCES Zone(Id),
    Agelgay_Menoria_Woreda  INTEGER REFERENCES Woreda(Id),
    Agelgay_Menoria_Kebele  TEXT,
    Agelgay_Menoria_House_No TEXT,
    Agelgay_Description     TEXT,
    Boss_Confirmation       TEXT,       -- '1' when the boss has approved the recruitment
    Boss_Comment            TEXT,
    Boss_Confirmation_Date  DATETIME,
    HR_Confirmation         TEXT,       -- '1' when HR has carried it out
    HR_Confirmation_Date    DATETIME,
    Agelgay_Photo           BLOB,
    Boss_Name               TEXT,
    HR_Confirmed_By         INTEGER,    -- Users.Id of the HR user who carried it out
    Registered_By           INTEGER     -- Agelgay.Id (Session["UserID"]) of the HR user who registered the staff member
);

-- Staff records (HumanResourceRegistration)
CREATE TABLE PhoneType (
    Id              INTEGER PRIMARY KEY AUTOINCREMENT,
    Phone_Type_Name TEXT NOT NULL
);
CREATE TABLE AgelgayPhone (
    Id            INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_Id    INTEGER NOT NULL REFERENCES Agelgay(Id),
    Phone         TEXT NOT NULL,
    Phone_Type_Id INTEGER REFERENCES PhoneType(Id)
);
CREATE TABLE AgelgayAbnetTemhrt (
    Id                     INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_Id             INTEGER NOT NULL REFERENCES Agelgay(Id),
    Abnet_Temhrt_Dereja_Id INTEGER NOT NULL REFERENCES AbnetTemhrtDereja(Id)
);

-- Representations (ውክልና): Tewokay_Id stands in for the named person; HR and the boss confirm.
CREATE TABLE Wukilna (
    Id              INTEGER PRIMARY KEY AUTOINCREMENT,
    Tewokay_Id      INTEGER NOT NULL REFERENCES Agelgay(Id),
    Reason          TEXT,
    Menfesawi_Mareg INTEGER REFERENCES Maereg(Id),
    Alemaawi_Mareg  INTEGER REFERENCES Maereg(Id),
    First_Name      TEXT,
    Middle_Name     TEXT,
    last_Name       TEXT,
    Askuala_Dereje  INTEGER REFERENCES AskualaTemhrtDereja(Id),
    Agelglot_Zerf   INTEGER REFERENCES AgelglotZerf(Id),
    Start_Date      TEXT,
    End_Date        TEXT,
    Description     TEXT,
    HR_UserID       INTEGER REFERENCES Agelgay(Id),
    Boss_UserID     INTEGER REFERENCES Agelgay(Id),
    Boss_Confirmation      TEXT,       -- '1' when the boss has approved
    Boss_Comment           TEXT,
    Boss_Confirmation_Date DATETIME,
    HR_Confirmation        TEXT,       -- '1' when HR has carried it out
    HR_Confirmation_Date   DATETIME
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
INSERT INTO PhoneType (Id, Phone_Type_Name) VALUES (1, 'ሞባይል'), (2, 'የቤት ስልክ'), (3, 'የቢሮ ስልክ');
INSERT INTO Agelgay (Id, Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Last_Name) VALUES (1, 'ስርዓት', 'አስተዳዳሪ', '');
INSERT INTO Users (Agelgay_ID, UserName, Password, TypeOfUser) VALUES (1, 'admin', 'F865B53623B121FD34EE5426C792E5C33AF8C2', 1);

-- Staff family, references and employee photos
CREATE TABLE AgelgayFamily (
    Id                    INTEGER PRIMARY KEY AUTOINCREMENT,
    Family_Relationship   INTEGER NOT NULL REFERENCES FamilyRelationship(Id),
    Agelgay_Id            INTEGER NOT NULL REFERENCES Agelgay(Id),
    Family_First_Name     TEXT NOT NULL,
    Family_Middle_Name    TEXT,
    Family_Last_Name      TEXT NOT NULL,
    Family_Kirstina_Sim   TEXT,
    Family_Gender         TEXT,
    Family_Birth_Date     DATETIME,
    Family_Temehrt_Dereja INTEGER REFERENCES AskualaTemhrtDereja(Id),
    Family_Metedaderia    INTEGER REFERENCES Metedaderia(Id),
    Family_Description    TEXT,
    Registration_Date     DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE AgelgayReference (
    Id                         INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_Id                 INTEGER NOT NULL REFERENCES Agelgay(Id),
    Reference_First_Name       TEXT NOT NULL,
    Reference_Middle_Name      TEXT,
    Reference_Last_Name        TEXT,
    Reference_Kirstina_Sim     TEXT,
    Reference_Gender           TEXT,
    Reference_Birth_Date       DATETIME,
    Reference_Mesria_Bet       TEXT,
    Reference_Metedaderia      INTEGER REFERENCES Metedaderia(Id),
    Reference_Worhawi_Gebi     TEXT,
    Reference_Menoria_Hager    TEXT,
    Reference_Menoria_Kelil    INTEGER REFERENCES Region(Id),
    Reference_Menoria_Zone     INTEGER,
    Reference_Menoria_Woreda   INTEGER,
    Reference_Menoria_Kebele   TEXT,
    Reference_Menoria_House_No TEXT,
    Reference_Description      TEXT,
    Reference_Phone            TEXT,
    Registration_Date          DATETIME DEFAULT CURRENT_TIMESTAMP
);
-- The Employee page's own list of names with a photo (Handler1.ashx serves employee 41's).
CREATE TABLE Employee (
    Id             INTEGER PRIMARY KEY AUTOINCREMENT,
    Employee_Name  TEXT NOT NULL,
    Employee_Photo BLOB
);

-- Finance: special payments, offerings, withdrawals. Dates are Gregorian; the *_UserID columns and Fainance_Name hold
-- Agelgay ids (Session UserID). A withdrawal is decided by the boss, then carried out or cancelled by finance.
INSERT INTO KifyaNames (Id, Kifya_Type__Name, Name_Description) VALUES
    (1, 'የተጠበቀ', 'Reserved: Kifyaworch and GebiListReport leave kind 1 out of their combos'),
    (3, 'የንብረት ኪራይና ውሰት ክፍያ', 'Asset payments other than sales: FinanceAssetTransaction records them as kind 3'),
    (4, 'የንብረት ሽያጭ ክፍያ', 'Asset sales: FinanceAssetTransaction records them as kind 4');
CREATE TABLE LiyuLiyuKifyawoch (
    Id             INTEGER PRIMARY KEY AUTOINCREMENT,
    Full_Name      TEXT NOT NULL,
    Kefiya_Reason  INTEGER REFERENCES KifyaNames(Id),
    Kirstina_Sim   TEXT,
    Amount         NUMERIC,
    Payement_Date  DATETIME,
    Note           TEXT,
    Fainance_Name  INTEGER REFERENCES Agelgay(Id)
);
CREATE TABLE NiwayeMebea (
    Id           INTEGER PRIMARY KEY AUTOINCREMENT,
    Date         DATETIME NOT NULL,
    Gebi_Type    INTEGER NOT NULL,  -- 1 giver known by name, 2 unknown (ያልታወቀ)
    Mebea_Name   TEXT NOT NULL,
    Kirstina_Sim TEXT,
    Amount       NUMERIC,
    Description  TEXT
);
CREATE TABLE LiyuLiyuWochiwoch (
    Id                        INTEGER PRIMARY KEY AUTOINCREMENT,
    Date                      DATETIME NOT NULL,
    Withdrawal_Reason         INTEGER NOT NULL,  -- 1 purchase, 2 salary, 3 benefit, 4 gift/aid, 5 other (Withdrawal_Other_Rarson)
    Withdrawal_Other_Rarson   TEXT,
    Amount                    NUMERIC NOT NULL,
    Description               TEXT,
    UserID                    INTEGER REFERENCES Agelgay(Id),  -- the requesting finance user
    Boss_Confirmation         TEXT,      -- '1' approved, '0' refused, NULL waiting
    Boss_Comment              TEXT,
    Boss_Confirmation_Date    DATETIME,
    Boss_UserID               INTEGER REFERENCES Agelgay(Id),
    Finance_Confirmation      TEXT,      -- '1' carried out, '0' cancelled, NULL waiting
    Finance_Confirmation_Date DATETIME,
    Finance_UserID            INTEGER REFERENCES Agelgay(Id)
);

-- Baptism and marriage registers (EletKirstinaInformation, GabchaRegistration); dates are Gregorian. The boss
-- confirmation pages fill the Boss_ columns (Boss_Confirmation '1' = confirmed); the certificates need it.
CREATE TABLE EletKirstina (
    Id                        INTEGER PRIMARY KEY AUTOINCREMENT,
    Father_Full_Name          TEXT,
    Mother_Full_Name          TEXT,
    Baby_Full_Name            TEXT NOT NULL,
    Baby_Kirstna_Sim          TEXT,
    Baby_Gender               TEXT,       -- '0' female, '1' male
    Baby_Birth_Date           DATETIME,
    Baby_Kirstna_Date         DATETIME,
    Kirstna_Abat_Sim          TEXT,
    Kirstna_Yanesut_Kahin_Sim TEXT,
    Kirstna_Description       TEXT,
    Registration_Date         DATETIME,
    Registered_By             INTEGER REFERENCES Users(Id),
    Baby_Photo                BLOB,
    Boss_Confirmation         TEXT,
    Boss_Confirmed_By         INTEGER REFERENCES Users(Id),
    Boss_Confirmation_Date    DATETIME
);
CREATE TABLE Gabcha (
    Id                                   INTEGER PRIMARY KEY AUTOINCREMENT,
    Mushiraw_Menfesawi_Mareg             INTEGER REFERENCES Maereg(Id),
    Mushiraw_Alemawi_Mareg               INTEGER REFERENCES Maereg(Id),
    Mushiraw_Full_Name                   TEXT NOT NULL,
    Mushiraw_Phone                       TEXT,
    Mushirit_Alemawi_Mareg               INTEGER REFERENCES Maereg(Id),
    Mushirit_Full_Name                   TEXT NOT NULL,
    Mushirit_Phone                       TEXT,
    Gabcha_Date                          DATETIME,
    Gabchaw_Yetekenawenebet_Betechrstian TEXT,
    Gabchawun_Yakenawenut_Kahin          TEXT,
    Mushiraw_Misikir1_Full_Name          TEXT,
    Mushiraw_Misikir1_Phone              TEXT,
    Mushiraw_Misikir2_Full_Name          TEXT,
    Mushiraw_Misikir2_Phone              TEXT,
    Mushiraw_Misikir3_Full_Name          TEXT,
    Mushiraw_Misikir3_Phone              TEXT,
    Mushirit_Misikir1_Full_Name          TEXT,
    Mushirit_Misikir1_Phone              TEXT,
    Mushirit_Misikir2_Full_Name          TEXT,
    Mushirit_Misikir2_Phone              TEXT,
    Mushirit_Misikir3_Full_Name          TEXT,
    Mushirit_Misikir3_Phone              TEXT,
    Mushiraw_Photo                       BLOB,
    Mushirit_Photo                       BLOB,
    Gabcha_Description                   TEXT,
    Registered_By                        INTEGER REFERENCES Users(Id),
    Boss_Confirmation                    TEXT,
    Boss_Confirmed_By                    INTEGER REFERENCES Users(Id),
    Boss_Confirmation_Date               DATETIME,
    Mushiraw_Nationality                 TEXT,       -- '1' Ethiopian, '2' American, '3' English
    Mushirit_Nationality                 TEXT
);

-- Promotions/transfers and dismissal, suspension, death, retirement
-- Promotion (Change_Type 1) or transfer (2) of a staff member; the boss decides (Boss_Confirmation '1' = approved),
-- then HR carries it out (HR_Confirmation '1'). *_UserID are the staff (Agelgay) ids of the deciding accounts.
CREATE TABLE EdgetZiwuwur (
    Id                     INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_Id             INTEGER NOT NULL REFERENCES Agelgay(Id),
    Change_Type            TEXT,
    Current_Sira_Zerf      INTEGER REFERENCES AgelglotZerf(Id),
    Next_Sira_Zerf         INTEGER NOT NULL REFERENCES AgelglotZerf(Id),
    Changing_Reason        TEXT,
    Current_Salary         NUMERIC,
    New_Salary             NUMERIC,
    Description            TEXT,
    Edget_Date             DATETIME,
    Boss_Confirmation      TEXT,
    Boss_Comment           TEXT,
    Boss_Confirmation_Date DATETIME,
    Boss_UserID            INTEGER REFERENCES Agelgay(Id),
    HR_Confirmation        TEXT,
    HR_Confirmation_Date   DATETIME,
    HR_UserID              INTEGER REFERENCES Agelgay(Id)
);
-- Type 3 suspension (until End_Date), 4 dismissal, 5 retirement, 6 death; confirmed as above.
-- A suspension is lifted (Returned '1') from the return pages by Returned_By (staff id) on Returned_Date.
CREATE TABLE Sinbet_Egeda_Mot_Tureta (
    Id                     INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_Id             INTEGER NOT NULL REFERENCES Agelgay(Id),
    Type                   TEXT NOT NULL,
    Reason                 TEXT,
    Start_Date             DATETIME,
    End_Date               DATETIME,
    Note                   TEXT,
    Record_Date            DATETIME,
    Boss_Confirmation      TEXT,
    Boss_Comment           TEXT,
    Boss_Confirmation_Date DATETIME,
    Boss_UserID            INTEGER REFERENCES Agelgay(Id),
    HR_Confirmation        TEXT,
    HR_Confirmation_Date   DATETIME,
    HR_UserID              INTEGER REFERENCES Agelgay(Id),
    Returned               TEXT,
    Returned_Date          DATETIME,
    Returned_By            INTEGER REFERENCES Agelgay(Id)
);

-- assets: items (Quse), houses, holdings (Yizota), prices, purchase requests and transactions.
-- Columns are named as the pages' dictionary keys; dates are stored Gregorian. The status columns after the page's
-- columns are set by the confirmation pages (boss, finance, store keeper, returns).
INSERT INTO QuseTypeName (Id, Quse_Type_Name, Quse_Type_Description) VALUES (1, 'ኪራይ ቤቶች', 'Houses: the asset pages branch on type 1');
CREATE TABLE Quse (
    Id                  INTEGER PRIMARY KEY AUTOINCREMENT,
    Quse_Type           INTEGER NOT NULL REFERENCES QuseTypeName(Id),
    Quse_Source         TEXT,
    Name                TEXT NOT NULL,
    Quse_Unique_Number  TEXT,
    Quantity            INTEGER NOT NULL,
    Quality             TEXT,
    Reciept_Date        DATETIME,
    Fabrication_Date    DATETIME,
    Fabrication_Company TEXT,
    Description         TEXT,
    Store_Keeper        INTEGER REFERENCES Agelgay(Id)
);
CREATE TABLE House (
    Id                INTEGER PRIMARY KEY AUTOINCREMENT,
    House_Type        INTEGER NOT NULL,
    House_Unique_Name TEXT NOT NULL,
    House_Area        TEXT,
    House_Status      TEXT,
    Location          TEXT,
    Description       TEXT,
    Store_Keeper_Name INTEGER REFERENCES Agelgay(Id),
    Registration_Date DATETIME
);
CREATE TABLE Yizota (
    Id                 INTEGER PRIMARY KEY AUTOINCREMENT,
    Yizota_Type        TEXT NOT NULL,
    Yizota_Areae       TEXT,
    Yizota_Country     TEXT,
    Yizota_Region      INTEGER,
    Yizota_Zone        INTEGER,
    Yizota_Woreda      INTEGER,
    Yizota_Kebele      TEXT,
    Yizota_Owing_Date  DATETIME,
    Yizota_Description TEXT,
    Registration_Date  DATETIME,
    Store_Keeper_Name  INTEGER REFERENCES Agelgay(Id)
);
CREATE TABLE AssetPrice (
    Id                      INTEGER PRIMARY KEY AUTOINCREMENT,
    Asset_Type_Name         INTEGER REFERENCES QuseTypeName(Id),
    House_Id                INTEGER REFERENCES House(Id),
    Quse_Id                 INTEGER REFERENCES Quse(Id),
    Saling_Price            REAL,
    Renting_Price_Per_Day   REAL,
    Renting_Price_Per_Month REAL,
    Renting_Price_Per_Year  REAL,
    Description             TEXT,
    Price_Estimation_Date   DATETIME,
    UserID                  INTEGER REFERENCES Agelgay(Id),
    Asset_Name              TEXT,
    Asset_Code              TEXT
);
CREATE TABLE AssetPurchaseRequest (
    Id                     INTEGER PRIMARY KEY AUTOINCREMENT,
    Asset_Type             INTEGER NOT NULL REFERENCES QuseTypeName(Id),
    Quantity               INTEGER NOT NULL,
    Reason                 TEXT,
    Requested_Date         DATETIME,
    Description            TEXT,
    Asset_Name             TEXT,
    UserID                 INTEGER REFERENCES Agelgay(Id),
    Store_Keeper           INTEGER REFERENCES Agelgay(Id),
    Boss_Confirmation      INTEGER,
    Boss_Comment           TEXT,
    Boss_Confirmation_Date DATETIME,
    Boss_UserID            INTEGER REFERENCES Agelgay(Id),
    Purchase_Confirmation  INTEGER,
    Purchase_Date          DATETIME,
    Purchase_UserID        INTEGER REFERENCES Agelgay(Id)
);
CREATE TABLE AssetTransaction (
    Id                         INTEGER PRIMARY KEY AUTOINCREMENT,
    Transaction_Type           INTEGER NOT NULL,
    Quse_Type                  INTEGER NOT NULL REFERENCES QuseTypeName(Id),
    Quse_Name                  TEXT,
    Quse_Code                  TEXT,
    Quantity                   INTEGER,
    Start_Date                 DATETIME,
    Returning_Date             DATETIME,
    Full_Name                  TEXT NOT NULL,
    Gender                     TEXT,
    Country                    TEXT,
    Region                     INTEGER,
    Zone                       INTEGER,
    Woreda                     INTEGER,
    Kebele                     TEXT,
    House_Number               TEXT,
    Phone_Data                 TEXT,
    Requested_Date             DATETIME,
    Description                TEXT,
    Recievier_Storekeeper_Name INTEGER REFERENCES Agelgay(Id),
    Boss_Confirmation          INTEGER,
    Boss_Comment               TEXT,
    Boss_Confirmation_Date     DATETIME,
    Boss_UserID                INTEGER REFERENCES Agelgay(Id),
    Finance_Confirmation       INTEGER,
    Finance_Comment            TEXT,
    Finance_Confirmation_Date  DATETIME,
    Finance_UserID             INTEGER REFERENCES Agelgay(Id),
    Returned_Quantity          INTEGER,
    Remaining_Quantity         INTEGER,
    Returned_Date              DATETIME,
    Returning_Comment          TEXT,
    Returner_UserID            INTEGER REFERENCES Agelgay(Id)
);

-- Parish-council members (SebekaGubaeAbalat): columns in the order LoadSebekaGubaeAbal reads them; the reports
-- (ReportCode/SebekaGubaeAbalatListReport, SebekaGubaeAbaltFamilyListReport) also read the registration dates.
CREATE TABLE SebekaGubaeAbal (
    Id                    INTEGER PRIMARY KEY AUTOINCREMENT,
    Abal_Menfesawi_Maereg INTEGER REFERENCES Maereg(Id),
    Abal_Alemawi_Maereg   INTEGER REFERENCES Maereg(Id),
    Abal_First_Name       TEXT NOT NULL,
    Abal_Middle_Name      TEXT,
    Abal_Last_Name        TEXT,
    Abal_Niseha_Abat_Sim  TEXT,
    Abal_Kirstina_Sim     TEXT,
    Abal_Gender           TEXT,
    Abal_Birth_Date       DATETIME,
    Abal_Education_Level  INTEGER REFERENCES AskualaTemhrtDereja(Id),
    Abal_Metedaderia      INTEGER REFERENCES Metedaderia(Id),
    Abal_Living_Country   TEXT,
    Abal_Living_Region    INTEGER REFERENCES Region(Id),
    Abal_Living_Zone      INTEGER,
    Abal_Living_Woreda    INTEGER,
    Abal_Living_House_No  TEXT,
    Abal_Living_Kebele    TEXT,
    Abal_Description      TEXT,
    Registered_By         INTEGER REFERENCES Agelgay(Id),
    Abal_Photo            BLOB,
    Registration_Date     DATETIME
);
CREATE TABLE SebekaGubaeAbalPhone (
    Id            INTEGER PRIMARY KEY AUTOINCREMENT,
    Abal_Id       INTEGER NOT NULL REFERENCES SebekaGubaeAbal(Id),
    Phone         TEXT NOT NULL,
    Phone_Type_Id INTEGER REFERENCES PhoneType(Id)
);
CREATE TABLE SebekaGubaeAbalFamily (
    Id                     INTEGER PRIMARY KEY AUTOINCREMENT,
    Abal_Id                INTEGER NOT NULL REFERENCES SebekaGubaeAbal(Id),
    Family_Relationship    INTEGER NOT NULL REFERENCES FamilyRelationship(Id),
    Family_First_Name      TEXT NOT NULL,
    Family_Middle_Name     TEXT,
    Family_Last_Name       TEXT,
    Family_Kirstina_Sim    TEXT,
    Family_Gender          TEXT,
    Family_Birth_Date      DATETIME,
    Family_Education_Level INTEGER REFERENCES AskualaTemhrtDereja(Id),
    Family_Metedaderia     INTEGER REFERENCES Metedaderia(Id),
    Family_Description     TEXT,
    Registration_Date      DATETIME DEFAULT CURRENT_TIMESTAMP
);

-- allocations: duty services, annual leave, offices and residences, appointments
CREATE TABLE MedebegnaAllocation (
    Id               INTEGER PRIMARY KEY AUTOINCREMENT,
    Medeb_Ayinet     TEXT,       -- 1 regular, 2 monthly feasts, 3 annual feasts, 4 other events
    Agelgay_Id       INTEGER NOT NULL REFERENCES Agelgay(Id),
    Start_Date       DATETIME,
    End_Date         DATETIME,
    Agelglot_Dirsha  TEXT,
    Description      TEXT,
    Registration_Date DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE MedebegnaAllocationMedib (
    Id               INTEGER PRIMARY KEY AUTOINCREMENT,
    Allocation_Id    INTEGER NOT NULL REFERENCES MedebegnaAllocation(Id),
    Agelglot_Medib_Id INTEGER NOT NULL REFERENCES AgelglotMedib(Id)
);
CREATE TABLE AnnualLeave (
    Id                     INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_Id             INTEGER NOT NULL REFERENCES Agelgay(Id),
    Available_Days         INTEGER,    -- the balance before this leave
    Start_Date             DATETIME,
    End_Date               DATETIME,
    Requested_Days         INTEGER,
    Description            TEXT,
    Boss_Confirmation      TEXT,       -- '1' when the boss has approved
    Boss_Comment           TEXT,
    Boss_Confirmation_Date DATETIME,
    Boss_UserID            INTEGER REFERENCES Agelgay(Id),
    HR_Confirmation        TEXT,       -- '1' when HR has carried it out
    HR_Confirmation_Date   DATETIME,
    HR_UserID              INTEGER REFERENCES Agelgay(Id),
    Returned_Date          DATETIME    -- set when HR confirms the return
);
CREATE TABLE AnnualLeaveGeneration (
    Id           INTEGER PRIMARY KEY AUTOINCREMENT,
    Agelgay_Id   INTEGER NOT NULL REFERENCES Agelgay(Id),
    Leave_Year   INTEGER NOT NULL,     -- Ethiopian year
    Days         INTEGER NOT NULL,
    Generated_By INTEGER,
    Note         TEXT,
    UNIQUE (Agelgay_Id, Leave_Year)
);
CREATE TABLE HouseAllocation (
    Id              INTEGER PRIMARY KEY AUTOINCREMENT,
    Medib_Ayinet    TEXT,              -- 1 residence, 2 office
    Agelgay_Id      INTEGER NOT NULL REFERENCES Agelgay(Id),
    House_Code      TEXT,
    Description     TEXT,
    Allocation_Date DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE ShumetShiret (
    Id            INTEGER PRIMARY KEY AUTOINCREMENT,
    Shumet_Ayinet INTEGER NOT NULL REFERENCES AgelglotShumet(Id),
    Agelgay_Id    INTEGER NOT NULL REFERENCES Agelgay(Id),
    Start_Date    DATETIME,
    End_Date      DATETIME,
    Description   TEXT,
    Boss_UserID   INTEGER REFERENCES Agelgay(Id)   -- the user who made the appointment
);
CREATE TABLE WukilnaAbnetTemhrt (
    Id                     INTEGER PRIMARY KEY AUTOINCREMENT,
    Wukilna_Id             INTEGER NOT NULL REFERENCES Wukilna(Id),
    Abnet_Temhrt_Dereja_Id INTEGER NOT NULL REFERENCES AbnetTemhrtDereja(Id)
);

-- Promotion/transfer and dismissal/suspension/retirement/death confirmations: HR carrying out a case sets
-- the staff member's activeness status (AllEmployeeInformation's codes: 1 at work, 2 on annual leave, 3 suspended,
-- 4 dismissed, 5 retired, 6 dead, 7 representing); NULL until a case sets it.
ALTER TABLE Agelgay ADD COLUMN Agelgay_Activiness_Status INTEGER;

-- boss and HR confirmations (Confirmations/): the first administrator's own staff row is no recruitment waiting for them.
UPDATE Agelgay SET Boss_Confirmation = '1', HR_Confirmation = '1' WHERE Id = 1;
