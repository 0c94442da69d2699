-- FEUU firmware catalogue (FeuuDataEntities): one table per entity.
-- Run by the program on a new, empty database file (SQLite).
CREATE TABLE "DNumber" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "EquipmentID" uniqueidentifier NOT NULL,
    "GenerationID" uniqueidentifier NOT NULL,
    "Number" nvarchar,
    "Issue" nvarchar,
    "TimeStamp" datetime NOT NULL
);
CREATE TABLE "EquipmentType" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "Name" nvarchar,
    "Description" nvarchar,
    "TimeStamp" datetime NOT NULL
);
CREATE TABLE "ExecutiveEmbeddedSoftware" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "Name" nvarchar,
    "Description" nvarchar,
    "ExecDNumberID" uniqueidentifier,
    "ExecFileID" uniqueidentifier,
    "GeneratedBy" nvarchar,
    "GeneratedOn" nvarchar,
    "ReleaseVersion" bit NOT NULL,
    "CurrentReleaseVersion" bit NOT NULL,
    "TimeStamp" datetime NOT NULL
);
CREATE TABLE "FileData" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "FileName" nvarchar,
    "Data" blob,
    "Checksum" nvarchar,
    "FileTypeID" uniqueidentifier NOT NULL,
    "TimeStamp" datetime NOT NULL
);
CREATE TABLE "FileType" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "Type" nvarchar,
    "TimeStamp" datetime
);
CREATE TABLE "Generation" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "GenerationNumber" int NOT NULL,
    "Name" nvarchar,
    "Description" nvarchar,
    "TimeStamp" datetime NOT NULL
);
CREATE TABLE "InverterEmbeddedSoftware" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "Name" nvarchar,
    "Description" nvarchar,
    "FirmwareName" nvarchar,
    "FirmwareNumber" nvarchar,
    "DNumberID" uniqueidentifier NOT NULL,
    "GeneratedBy" nvarchar,
    "GeneratedOn" nvarchar,
    "CompatibleProcessorBoard" nvarchar,
    "CompatibleBootLoader" nvarchar,
    "CompatibleDriveFirmware" nvarchar,
    "CompatibleDriveModule" nvarchar,
    "FileInformation" nvarchar,
    "FileCRC" nvarchar,
    "ReleaseVersion" bit NOT NULL,
    "CurrentReleaseVersion" bit NOT NULL,
    "HeaderFileID" uniqueidentifier NOT NULL,
    "BinFileID" uniqueidentifier NOT NULL,
    "DatFileID" uniqueidentifier NOT NULL,
    "TimeStamp" datetime NOT NULL
);
CREATE TABLE "SupportEmbeddedSoftware" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "Name" nvarchar,
    "Description" nvarchar,
    "SupportDnumberID" uniqueidentifier,
    "SupportFileID" uniqueidentifier,
    "GeneratedBy" nvarchar,
    "GeneratedOn" nvarchar,
    "ReleaseVersion" bit NOT NULL,
    "CurrentReleaseVersion" bit NOT NULL,
    "TimeStamp" datetime NOT NULL
);
CREATE TABLE "InverterParameterInformation" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "FileDataID" uniqueidentifier NOT NULL,
    "ParameterSetNumber" nvarchar,
    "ParameterSetName" nvarchar,
    "GeneratedBy" nvarchar,
    "GeneratedOn" nvarchar,
    "CompatibleDriveFirmware" nvarchar,
    "CompatibleDriveModule" nvarchar,
    "CompatibleProcessorBoard" nvarchar,
    "BoosterInverter" bit NOT NULL,
    "MainInverter" bit NOT NULL,
    "GenerationNumber" int NOT NULL,
    "PartNumber" nvarchar,
    "TimeStamp" datetime NOT NULL
);
