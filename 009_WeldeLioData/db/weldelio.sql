-- Schema of WeldeLio.Data (db\weldelio.db), in its plainest working form: the tables and columns that the
-- ActiveRecord mappings of 009 and its raw SQL name, keys as mapped. Dates are stored as ISO text
-- 'yyyy-MM-dd HH:mm:ss'. CustomerList and ContractList are read-only views. The build makes bin/db/weldelio.db
-- from this file with sqlite3 when it is missing or older than this file.

CREATE TABLE Address (AddressId INTEGER PRIMARY KEY, Street TEXT, State TEXT, City TEXT, ZipCode TEXT, Description TEXT, CustomerId INTEGER, AddressTypeId INTEGER);
CREATE TABLE AddressType (AddressTypeId INTEGER PRIMARY KEY, AddressTypeName TEXT);
CREATE TABLE Calendar (EventId INTEGER PRIMARY KEY, EventStart DATETIME, EventEnd DATETIME, RepeatType INTEGER, RepeatDate DATETIME, RepeatCount INTEGER, RepeatAlways INTEGER, Title TEXT, Description TEXT, CustomerId INTEGER, AddressId INTEGER, Reported INTEGER, EventType INTEGER);
CREATE TABLE CalendarEventType (CalendarEventTypeId INTEGER PRIMARY KEY, TypeName TEXT, TypeBackColorR INTEGER, TypeBackColorG INTEGER, TypeBackColorB INTEGER, ReadOnly TEXT, EventTypeRemindHours INTEGER);
CREATE TABLE CarModels (Id INTEGER PRIMARY KEY, Name TEXT, CarNameId INTEGER);
CREATE TABLE CarName (CarNameId INTEGER PRIMARY KEY, CarNameName TEXT);
CREATE TABLE CarType (CarTypeId INTEGER PRIMARY KEY, CarTypeName TEXT);
CREATE TABLE Categories (CategoryId INTEGER PRIMARY KEY, CategoryName TEXT, ColorR INTEGER, ColorG INTEGER, ColorB INTEGER, Visible INTEGER);
CREATE TABLE CheckInstallments (Id INTEGER PRIMARY KEY, CheckId INTEGER, IndexNum INTEGER, Height REAL, PayDate DATETIME, MadeDate DATETIME, Paid BOOLEAN);
CREATE TABLE Checks (CheckId INTEGER PRIMARY KEY, CheckInsuranceTypeId INTEGER, "Count" INTEGER);
CREATE TABLE CollectionType (CollectionTypeId INTEGER PRIMARY KEY, CollectionTypeName TEXT);
CREATE TABLE Contract (ContractId INTEGER PRIMARY KEY, ContractDictionaryId INTEGER, PolicyNumber TEXT, StartDate DATETIME, ContractTotal REAL, Payment REAL);
CREATE TABLE Credit (CreditId INTEGER PRIMARY KEY, BankName TEXT, CustomerId INTEGER, CreditValue REAL, InterestValue REAL, Currency TEXT, Description TEXT);
CREATE TABLE Currencies (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Customer (CustomerId INTEGER PRIMARY KEY, FirstName TEXT, LastName TEXT, Surname TEXT, Other TEXT, CompanyName TEXT, IsCompany BOOLEAN, BirthDate DATETIME, AddressId INTEGER, MainAddressId INTEGER, NamesDay DATETIME, Occupation TEXT, Description TEXT, Email TEXT, WWW TEXT, CategoryId INTEGER, Pesel TEXT, TelephoneId INTEGER, Male BOOLEAN, Nip TEXT, Passport TEXT, Note TEXT);
CREATE TABLE DependencyType (DependencyTypeId INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE DrivingInsurance (DriverInsuranceId INTEGER PRIMARY KEY, CustomerId INTEGER, PolicyNumber TEXT, PolicyType INTEGER, CarType INTEGER, CarName INTEGER, Provision REAL, PaymentHeight REAL, MadeDate INTEGER, CheckId INTEGER, VinNumber TEXT, InsuranceType INTEGER, CarValue REAL, RegistrationNumber TEXT, AdditionalStuff TEXT, GlassesInsurance INTEGER, BaseValue REAL, YoungApprove INTEGER, KeysCount INTEGER, Payment INTEGER, PayCount INTEGER, PolicyEndDate DATETIME, PolicyStartDate DATETIME, Engine TEXT, Discounts TEXT, InsuranceCompanyId INTEGER, Description TEXT, CarModelId INTEGER, Number TEXT, DrivingLicenceNumber TEXT, DrivingLicenceDate DATETIME, CarFirstRegistrationDate DATETIME, CarTechnicalExaminationDate DATETIME, CarOcSeries TEXT, CarAssistanceSeries TEXT, RegOwnerName TEXT, RegOwnerPeselOrRegon TEXT, RegOwnerAddress TEXT, VehOwnerName TEXT, VehOwnerPeselOrRegon TEXT, VehOwnerAddress TEXT);
CREATE TABLE Files (FileId INTEGER PRIMARY KEY, Filename TEXT, Title TEXT, Description TEXT, CustomerId INTEGER, IsFolder BOOLEAN, ParentFolderId INTEGER);
CREATE TABLE FortuneInsurance (Id INTEGER PRIMARY KEY, CustomerId INTEGER, Number TEXT, InsuranceCompanyId INTEGER, "Desc" TEXT, StartFrom DATETIME, CreateDate DATETIME, EndOn DATETIME, Height REAL, CurrencyId INTEGER, Collection REAL, Provision REAL, ProvisionHeight REAL, CheckId INTEGER);
CREATE TABLE Funds (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Insurance (InsuranceId INTEGER PRIMARY KEY, Company TEXT, CreatedDate DATETIME, Frequency INTEGER, CollectionValue REAL, SumValue REAL, InsuranceType INTEGER, CustomerId INTEGER);
CREATE TABLE InsuranceComp (InsuranceCompId INTEGER PRIMARY KEY, InsuranceCompName TEXT, InsuranceCompDesc TEXT);
CREATE TABLE DrivingPolicyType (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE InsuranceOther (InsuranceId INTEGER PRIMARY KEY, Description TEXT, CustomerId INTEGER);
CREATE TABLE InvestmentFund (InvestmentFundId INTEGER PRIMARY KEY, InvestmentFundName TEXT, Description TEXT, CustomerId INTEGER);
CREATE TABLE Links (Id INTEGER PRIMARY KEY, Name TEXT, Url TEXT, OrderNumber INTEGER);
CREATE TABLE Mail (MailId INTEGER PRIMARY KEY, Subject TEXT, Body TEXT, Sender TEXT, SentDate DATETIME);
CREATE TABLE MailAttachment (MailAttachmentId INTEGER PRIMARY KEY, FileName TEXT, DirPath TEXT, Mail INTEGER);
CREATE TABLE NamesDays (Id INTEGER PRIMARY KEY, FirstName TEXT, "Day" INTEGER, "Month" INTEGER);
CREATE TABLE OfeCompanyName (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Plugins (PluginGuid TEXT PRIMARY KEY, PluginName TEXT, PluginStatus INTEGER, PluginVersion TEXT, Filename TEXT);
CREATE TABLE Policy (PolicyNumber TEXT PRIMARY KEY, InsuredId INTEGER, InsuranceCompId INTEGER, StartDate DATETIME, EndDate DATETIME, MainContractId INTEGER, CustomerId INTEGER, Description TEXT, IkeActive INTEGER, Type INTEGER, Status INTEGER, RemindEnd DATETIME, IkeStartDate DATETIME, IkeCollectionType TEXT, IkePaymentHeight REAL, Number TEXT, CompanyId INTEGER);
CREATE TABLE PolicyStatus (Id INTEGER PRIMARY KEY, Status TEXT);
CREATE TABLE PolicyType (Id INTEGER PRIMARY KEY, Type TEXT);
CREATE TABLE PolicyYears (PolicyYearsId INTEGER PRIMARY KEY, PolicyNumber TEXT, "Year" INTEGER, Collection REAL, CollectionTypeId INTEGER, PayTypeId INTEGER, InsuranceHeight REAL, PolicyValue REAL, DrawingsValue REAL);
CREATE TABLE PostCity (Id INTEGER PRIMARY KEY, CityName TEXT, PostNumber TEXT, voivodship TEXT);
CREATE TABLE Relationship (RelationId INTEGER PRIMARY KEY, FirstPerson INTEGER, SecondPerson INTEGER, RelationType TEXT);
CREATE TABLE Telephone (TelephoneId INTEGER PRIMARY KEY, TelephoneNumber TEXT, TelephoneType TEXT, CustomerId INTEGER);
CREATE TABLE Tips (TipId INTEGER PRIMARY KEY, Owner TEXT, Title TEXT, Content TEXT);
CREATE TABLE Updates (UpdateId INTEGER PRIMARY KEY, ProductName TEXT, Version TEXT, LicenceKey TEXT, InstallDate DATETIME, ActivationDate DATETIME);
CREATE TABLE Uposazeni (Id INTEGER PRIMARY KEY, CustomerId INTEGER, PolicyNumber TEXT, Percent REAL);
CREATE TABLE Users (UserId INTEGER PRIMARY KEY, Username TEXT, Pass TEXT);
CREATE TABLE PayType (PayTypeId INTEGER PRIMARY KEY, PayTypeName TEXT);
CREATE TABLE Occupation (OccupationId INTEGER PRIMARY KEY, OccupationName TEXT);
CREATE TABLE InsuranceCompany (InsuranceCompanyId INTEGER PRIMARY KEY, InsuranceCompanyName TEXT, InsuranceCompanyDesc TEXT);
CREATE TABLE Company (CompanyId INTEGER PRIMARY KEY, CompanyName TEXT, NIP TEXT, Regon TEXT);
CREATE TABLE OfeCompany (OfeId INTEGER PRIMARY KEY, OfeName TEXT, StartDate DATETIME, CustomerId INTEGER, DeclarationNumber TEXT, Description TEXT, New BOOLEAN, RewritenFrom TEXT, RLastName TEXT, RFirstName TEXT, RIdent TEXT);
CREATE TABLE MailRecipient (MailRecipientId INTEGER PRIMARY KEY, MailId INTEGER, ToId INTEGER, Address TEXT, Status BOOLEAN);
CREATE TABLE PolicyFunds (Id INTEGER PRIMARY KEY, PolicyNumber TEXT, FundId INTEGER, Percent REAL);
CREATE TABLE InsuranceType (InsuranceTypeId INTEGER PRIMARY KEY, InsuranceTypeName TEXT);
CREATE TABLE ContractDictionary (ContractId INTEGER PRIMARY KEY, ContractName TEXT, ContractType TEXT, ContactSecondType INTEGER);
CREATE TABLE Settings (SettingId INTEGER PRIMARY KEY, SettingKey TEXT UNIQUE, SettingValue TEXT);

-- A customer as the list shows it: main address, main telephone, category, age and the last past meeting.
CREATE VIEW CustomerList AS SELECT c.CustomerId, c.FirstName, c.LastName, c.BirthDate,
  CASE WHEN c.BirthDate IS NULL THEN NULL ELSE strftime('%Y','now','localtime') - strftime('%Y',c.BirthDate)
    - (strftime('%m-%d','now','localtime') < strftime('%m-%d',c.BirthDate)) END AS Age,
  c.Description AS CustomerDescription, c.Email, c.CategoryId, g.CategoryName, c.Pesel, c.TelephoneId,
  t.TelephoneNumber, c.Male, c.Nip, a.Street, a.ZipCode, a.City, c.Occupation,
  (SELECT MAX(e.EventStart) FROM Calendar e WHERE e.CustomerId = c.CustomerId AND e.EventStart <= datetime('now','localtime')) AS LastMeeting,
  c.CompanyName, c.IsCompany
  FROM Customer c LEFT JOIN Categories g ON g.CategoryId = c.CategoryId
  LEFT JOIN Telephone t ON t.TelephoneId = c.TelephoneId LEFT JOIN Address a ON a.AddressId = c.MainAddressId;

-- A contract with its name and type from the contract dictionary.
CREATE VIEW ContractList AS SELECT c.ContractId, c.ContractDictionaryId, c.PolicyNumber, d.ContractName, d.ContractType
  FROM Contract c JOIN ContractDictionary d ON d.ContractId = c.ContractDictionaryId;

-- Rows the jobs need: the calendar event types by their fixed ids (CalendarEventType.TypeNameShort; 4, 5 and 6
-- are the birthdays, name days and policy anniversaries the calendar makes itself, 9 and 10 its instalments of
-- property and motor policies), the address types
-- the Outlook import looks up, the collection types the CSV import looks up, one customer category, one currency.
INSERT INTO CalendarEventType VALUES (1,'Spotkanie',255,224,192,'n',24), (2,'Przypomnienie',192,224,255,'n',24),
  (3,'Wydarzenie całodniowe',224,255,192,'n',24), (4,'Urodziny',255,192,192,'y',24), (5,'Imieniny',255,192,255,'y',24),
  (6,'Rocznica polisy',255,255,192,'y',24), (7,'Inne',224,224,224,'n',24), (8,'Telefon',192,255,255,'n',24),
  (9,'Rata polisy majątkowej',255,224,224,'y',24), (10,'Rata polisy komunikacyjnej',224,240,255,'y',24);
INSERT INTO AddressType (AddressTypeName) VALUES ('dom'), ('praca'), ('kontaktowy');
INSERT INTO CollectionType (CollectionTypeName) VALUES ('Miesięcznie'), ('Kwartalnie'), ('Półrocznie'), ('Rocznie'), ('Jednorazowo');
INSERT INTO Categories (CategoryName, ColorR, ColorG, ColorB, Visible) VALUES ('Klienci', 255, 255, 255, 1);
INSERT INTO Currencies (Name) VALUES ('PLN');
