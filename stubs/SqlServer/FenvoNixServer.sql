-- Stand-in for the vendor's central database FenvoNixServer (SQL Server): its schema, holding only the tables and
-- columns that the programs read or write (001 DataTransmission, 002 EmergencyDDNS, 003 ZenviTra, 004 AutoBackup,
-- 005 ZenviTraUpdate). Run through the SQL Server stand-in in the database FenvoNixServer. No rows are seeded.
CREATE TABLE [dbo].[Customer](
  [ID] [int] NOT NULL,
  [CustomerCode] [nvarchar](50) NULL,
  [Name] [nvarchar](200) NULL,
  [ServerWANIP] [nvarchar](50) NULL,
  [DDNSLastUpdate] [datetime] NULL,
  [ALPA] [nvarchar](200) NULL,
  [Status] [int] NULL,
  [UpdateExpire] [datetime] NULL,
  [TotalUpdate] [int] NULL,
  [AutoCheckGenuine] [int] NULL,
  [CanReactivate] [int] NULL,
  [ActivateRemain] [int] NULL,
  [TotalActivate] [int] NULL,
  [ProgramExpire] [int] NULL,
  [LimitDatabaseAccess] [int] NULL,
  [ReactivateRemain] [int] NULL,
  [TotalReactivate] [int] NULL,
  [MaxDeactivate] [int] NULL,
  [TotalDeactivate] [int] NULL,
  [AddBranchRemain] [int] NULL,
  [UTime] [datetime] NULL,
  CONSTRAINT [PK_Customer] PRIMARY KEY CLUSTERED ([ID] ASC)
)
CREATE TABLE [dbo].[MainStatus](
  [EmergencyDDNS] [int] NULL
)
CREATE TABLE [dbo].[ActivateData](
  [ID] [int] NOT NULL,
  [CustomerID] [int] NOT NULL,
  [ProgramExpire] [datetime] NULL,
  [NumRecheckPrivilege] [int] NULL,
  [IPAddress] [nvarchar](50) NULL,
  [HDDModel] [nvarchar](200) NULL,
  [HDDInterface] [nvarchar](200) NULL,
  [HDDSerial] [nvarchar](200) NULL,
  [ProcessorID] [nvarchar](200) NULL,
  [ProcessorName] [nvarchar](200) NULL,
  [Comment] [nvarchar](1000) NULL,
  [DADataSource] [nvarchar](200) NULL,
  [DADatabaseName] [nvarchar](200) NULL,
  [DAConnectionDetail] [nvarchar](1000) NULL,
  [Status] [int] NULL,
  [CTime] [datetime] NULL,
  [UTime] [datetime] NULL,
  CONSTRAINT [PK_ActivateData] PRIMARY KEY CLUSTERED ([ID] ASC)
)
CREATE TABLE [dbo].[UpdateData](
  [ID] [int] NOT NULL,
  [CustomerID] [int] NOT NULL,
  [IPAddress] [nvarchar](50) NULL,
  [VersionBeforeUpdate] [money] NULL,
  [UpdateVersion] [money] NULL,
  [HDDModel] [nvarchar](200) NULL,
  [HDDInterface] [nvarchar](200) NULL,
  [HDDSerial] [nvarchar](200) NULL,
  [ProcessorID] [nvarchar](200) NULL,
  [ProcessorName] [nvarchar](200) NULL,
  [CTime] [datetime] NULL,
  [UTime] [datetime] NULL,
  CONSTRAINT [PK_UpdateData] PRIMARY KEY CLUSTERED ([ID] ASC)
)
