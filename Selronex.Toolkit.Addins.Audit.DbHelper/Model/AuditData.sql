-- Audit database (AuditDataEntities): one table per entity.
-- Run by the program on a new, empty database file (SQLite).
CREATE TABLE "AuditSystem" (
    "Id" uniqueidentifier NOT NULL PRIMARY KEY,
    "SerialNumber" nvarchar
);
CREATE TABLE "Audit" (
    "Id" uniqueidentifier NOT NULL PRIMARY KEY,
    "SystemId" uniqueidentifier NOT NULL,
    "AuditDate" datetime NOT NULL,
    "Comment" nvarchar,
    "Description" nvarchar
);
CREATE TABLE "AuditData" (
    "Id" uniqueidentifier NOT NULL PRIMARY KEY,
    "AuditId" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "Variant" nvarchar,
    "Generation" int NOT NULL,
    "DeviceBaseId" int NOT NULL,
    "ConfigurationId" nvarchar,
    "DataDescription" nvarchar,
    "Data" nvarchar
);
