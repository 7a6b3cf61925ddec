-- Database dbDesAlgo: the tables that the program reads and writes.

CREATE TABLE DataSource (
    SourceNo int NOT NULL PRIMARY KEY,
    SourceAdress nvarchar(500) NOT NULL,
    SourceIsUse bit NOT NULL,
    SourceOrder int NOT NULL
);

CREATE TABLE DataSourceNode (
    NodeNo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SourceNo int NOT NULL,
    SourceNodeName nvarchar(50) NOT NULL,
    SourceStart nvarchar(200) NOT NULL,
    SourceEnd nvarchar(200) NOT NULL
);

CREATE TABLE Info (
    InfoNo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InfoIP nvarchar(50) NULL,
    InfoCountry nvarchar(100) NULL,
    InfoCity nvarchar(100) NULL,
    InfoDate datetime NULL,
    InfoAddition1 nvarchar(200) NULL,
    InfoAddition2 nvarchar(200) NULL,
    InfoAddition3 nvarchar(200) NULL
);

CREATE TABLE DataApplicationVer (
    AppNo int NOT NULL PRIMARY KEY,
    AppName nvarchar(100) NOT NULL,
    AppRank int NOT NULL,
    AppVer nvarchar(50) NOT NULL,
    AppUpdatSite nvarchar(500) NULL
);

CREATE TABLE DataEmail (
    EmailNo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Smtp nvarchar(200) NOT NULL,
    PortNumber int NOT NULL,
    EnableSSL bit NOT NULL,
    EmailFrom nvarchar(200) NOT NULL,
    Password nvarchar(500) NOT NULL,
    EmailTo nvarchar(200) NOT NULL
);

CREATE TABLE Messages (
    MessageNo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MessageText nvarchar(4000) NULL,
    InfoCountry nvarchar(100) NULL,
    MessageDate datetime NULL
);

CREATE TABLE Rating (
    RatingNo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    RatingValue int NOT NULL,
    InfoCountry nvarchar(100) NULL,
    RatingDate datetime NULL
);
