-- Schema of WeldeLio.Data (db\weldelio.db), in its plainest working form: the tables and columns that the
-- ActiveRecord mappings of WeldeLio.Data and its raw SQL name, keys as mapped. Dates are stored as ISO text
-- 'yyyy-MM-dd HH:mm:ss'. A column mapped Unique is UNIQUE, except where the program's own rows repeat a value:
-- Customer.Email and Pesel (saved empty; a same PESEL is saved after a warning), OfeCompany.OfeName, Credit.BankName
-- and InvestmentFund.InvestmentFundName (one row per customer), InsuranceCompanyDesc, Company.NIP and Regon (saved
-- empty). CustomerList and ContractList are read-only views. The build makes bin/db/weldelio.db from this file with
-- sqlite3 when it is missing or older than this file. Columns mapped to double are DOUBLE: Mono.Data.Sqlite reads a
-- column declared REAL as single precision, which loses the cents of large amounts.

CREATE TABLE Address (AddressId INTEGER PRIMARY KEY, Street TEXT, State TEXT, City TEXT, ZipCode TEXT, Description TEXT, CustomerId INTEGER, AddressTypeId INTEGER);
CREATE TABLE AddressType (AddressTypeId INTEGER PRIMARY KEY, AddressTypeName TEXT);
CREATE TABLE Calendar (EventId INTEGER PRIMARY KEY, EventStart DATETIME, EventEnd DATETIME, RepeatType INTEGER, RepeatDate DATETIME, RepeatCount INTEGER, RepeatAlways INTEGER, Title TEXT, Description TEXT, CustomerId INTEGER, AddressId INTEGER, Reported INTEGER, EventType INTEGER);
CREATE TABLE CalendarEventType (CalendarEventTypeId INTEGER PRIMARY KEY, TypeName TEXT, TypeBackColorR INTEGER, TypeBackColorG INTEGER, TypeBackColorB INTEGER, ReadOnly TEXT, EventTypeRemindHours INTEGER);
CREATE TABLE CarModels (Id INTEGER PRIMARY KEY, Name TEXT, CarNameId INTEGER);
CREATE TABLE CarName (CarNameId INTEGER PRIMARY KEY, CarNameName TEXT);
CREATE TABLE CarType (CarTypeId INTEGER PRIMARY KEY, CarTypeName TEXT);
CREATE TABLE Categories (CategoryId INTEGER PRIMARY KEY, CategoryName TEXT UNIQUE, ColorR INTEGER, ColorG INTEGER, ColorB INTEGER, Visible INTEGER);
CREATE TABLE CheckInstallments (Id INTEGER PRIMARY KEY, CheckId INTEGER, IndexNum INTEGER, Height DOUBLE, PayDate DATETIME, MadeDate DATETIME, Paid BOOLEAN);
CREATE TABLE Checks (CheckId INTEGER PRIMARY KEY, CheckInsuranceTypeId INTEGER, "Count" INTEGER);
CREATE TABLE CollectionType (CollectionTypeId INTEGER PRIMARY KEY, CollectionTypeName TEXT UNIQUE);
CREATE TABLE Contract (ContractId INTEGER PRIMARY KEY, ContractDictionaryId INTEGER, PolicyNumber TEXT, StartDate DATETIME, ContractTotal REAL, Payment REAL);
CREATE TABLE Credit (CreditId INTEGER PRIMARY KEY, BankName TEXT, CustomerId INTEGER, CreditValue DOUBLE, InterestValue REAL, Currency TEXT, Description TEXT);
CREATE TABLE Currencies (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Customer (CustomerId INTEGER PRIMARY KEY, FirstName TEXT, LastName TEXT, Surname TEXT, Other TEXT, CompanyName TEXT, IsCompany BOOLEAN, BirthDate DATETIME, AddressId INTEGER, MainAddressId INTEGER, NamesDay DATETIME, Occupation TEXT, Description TEXT, Email TEXT, WWW TEXT, CategoryId INTEGER, Pesel TEXT, TelephoneId INTEGER, Male BOOLEAN, Nip TEXT, Passport TEXT, Note TEXT);
CREATE TABLE DependencyType (DependencyTypeId INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE DrivingInsurance (DriverInsuranceId INTEGER PRIMARY KEY, CustomerId INTEGER, PolicyNumber TEXT, PolicyType INTEGER, CarType INTEGER, CarName INTEGER, Provision DOUBLE, PaymentHeight DOUBLE, MadeDate INTEGER, CheckId INTEGER, VinNumber TEXT, InsuranceType INTEGER, CarValue DOUBLE, RegistrationNumber TEXT, AdditionalStuff TEXT, GlassesInsurance INTEGER, BaseValue DOUBLE, YoungApprove INTEGER, KeysCount INTEGER, Payment INTEGER, PayCount INTEGER, PolicyEndDate DATETIME, PolicyStartDate DATETIME, Engine TEXT, Discounts TEXT, InsuranceCompanyId INTEGER, Description TEXT, CarModelId INTEGER, Number TEXT, DrivingLicenceNumber TEXT, DrivingLicenceDate DATETIME, CarFirstRegistrationDate DATETIME, CarTechnicalExaminationDate DATETIME, CarOcSeries TEXT, CarAssistanceSeries TEXT, RegOwnerName TEXT, RegOwnerPeselOrRegon TEXT, RegOwnerAddress TEXT, VehOwnerName TEXT, VehOwnerPeselOrRegon TEXT, VehOwnerAddress TEXT);
CREATE TABLE Files (FileId INTEGER PRIMARY KEY, Filename TEXT, Title TEXT, Description TEXT, CustomerId INTEGER, IsFolder BOOLEAN, ParentFolderId INTEGER);
CREATE TABLE FortuneInsurance (Id INTEGER PRIMARY KEY, CustomerId INTEGER, Number TEXT, InsuranceCompanyId INTEGER, "Desc" TEXT, StartFrom DATETIME, CreateDate DATETIME, EndOn DATETIME, Height DOUBLE, CurrencyId INTEGER, Collection DOUBLE, Provision DOUBLE, ProvisionHeight DOUBLE, CheckId INTEGER);
CREATE TABLE Funds (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Insurance (InsuranceId INTEGER PRIMARY KEY, Company TEXT, CreatedDate DATETIME, Frequency INTEGER, CollectionValue REAL, SumValue REAL, InsuranceType INTEGER, CustomerId INTEGER);
CREATE TABLE InsuranceComp (InsuranceCompId INTEGER PRIMARY KEY, InsuranceCompName TEXT UNIQUE, InsuranceCompDesc TEXT);
CREATE TABLE DrivingPolicyType (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE InsuranceOther (InsuranceId INTEGER PRIMARY KEY, Description TEXT, CustomerId INTEGER);
CREATE TABLE InvestmentFund (InvestmentFundId INTEGER PRIMARY KEY, InvestmentFundName TEXT, Description TEXT, CustomerId INTEGER);
CREATE TABLE Links (Id INTEGER PRIMARY KEY, Name TEXT, Url TEXT, OrderNumber INTEGER);
CREATE TABLE Mail (MailId INTEGER PRIMARY KEY, Subject TEXT, Body TEXT, Sender TEXT, SentDate DATETIME);
CREATE TABLE MailAttachment (MailAttachmentId INTEGER PRIMARY KEY, FileName TEXT, DirPath TEXT, Mail INTEGER);
CREATE TABLE NamesDays (Id INTEGER PRIMARY KEY, FirstName TEXT, "Day" INTEGER, "Month" INTEGER);
CREATE TABLE OfeCompanyName (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Plugins (PluginGuid TEXT PRIMARY KEY, PluginName TEXT, PluginStatus INTEGER, PluginVersion TEXT, Filename TEXT UNIQUE);
CREATE TABLE Policy (PolicyNumber TEXT PRIMARY KEY, InsuredId INTEGER, InsuranceCompId INTEGER, StartDate DATETIME, EndDate DATETIME, MainContractId INTEGER, CustomerId INTEGER, Description TEXT, IkeActive INTEGER, Type INTEGER, Status INTEGER, RemindEnd DATETIME, IkeStartDate DATETIME, IkeCollectionType TEXT, IkePaymentHeight REAL, Number TEXT, CompanyId INTEGER);
CREATE TABLE PolicyStatus (Id INTEGER PRIMARY KEY, Status TEXT);
CREATE TABLE PolicyType (Id INTEGER PRIMARY KEY, Type TEXT);
CREATE TABLE PolicyYears (PolicyYearsId INTEGER PRIMARY KEY, PolicyNumber TEXT, "Year" INTEGER, Collection REAL, CollectionTypeId INTEGER, PayTypeId INTEGER, InsuranceHeight REAL, PolicyValue REAL, DrawingsValue REAL);
CREATE TABLE PostCity (Id INTEGER PRIMARY KEY, CityName TEXT, PostNumber TEXT, voivodship TEXT);
CREATE TABLE Relationship (RelationId INTEGER PRIMARY KEY, FirstPerson INTEGER, SecondPerson INTEGER, RelationType TEXT);
CREATE TABLE Telephone (TelephoneId INTEGER PRIMARY KEY, TelephoneNumber TEXT, TelephoneType TEXT, CustomerId INTEGER);
CREATE TABLE Tips (TipId INTEGER PRIMARY KEY, Owner TEXT, Title TEXT, Content TEXT);
CREATE TABLE Updates (UpdateId INTEGER PRIMARY KEY, ProductName TEXT UNIQUE, Version TEXT, LicenceKey TEXT, InstallDate DATETIME, ActivationDate DATETIME);
CREATE TABLE Uposazeni (Id INTEGER PRIMARY KEY, CustomerId INTEGER, PolicyNumber TEXT, Percent REAL);
CREATE TABLE Users (UserId INTEGER PRIMARY KEY, Username TEXT, Pass TEXT);
CREATE TABLE PayType (PayTypeId INTEGER PRIMARY KEY, PayTypeName TEXT);
CREATE TABLE Occupation (OccupationId INTEGER PRIMARY KEY, OccupationName TEXT);
CREATE TABLE InsuranceCompany (InsuranceCompanyId INTEGER PRIMARY KEY, InsuranceCompanyName TEXT UNIQUE, InsuranceCompanyDesc TEXT);
CREATE TABLE Company (CompanyId INTEGER PRIMARY KEY, CompanyName TEXT UNIQUE, NIP TEXT, Regon TEXT);
CREATE TABLE OfeCompany (OfeId INTEGER PRIMARY KEY, OfeName TEXT, StartDate DATETIME, CustomerId INTEGER, DeclarationNumber TEXT, Description TEXT, New BOOLEAN, RewritenFrom TEXT, RLastName TEXT, RFirstName TEXT, RIdent TEXT);
CREATE TABLE MailRecipient (MailRecipientId INTEGER PRIMARY KEY, MailId INTEGER, ToId INTEGER, Address TEXT, Status BOOLEAN);
CREATE TABLE PolicyFunds (Id INTEGER PRIMARY KEY, PolicyNumber TEXT, FundId INTEGER, Percent REAL);
CREATE TABLE InsuranceType (InsuranceTypeId INTEGER PRIMARY KEY, InsuranceTypeName TEXT);
CREATE TABLE ContractDictionary (ContractId INTEGER PRIMARY KEY, ContractName TEXT UNIQUE, ContractType TEXT, ContactSecondType INTEGER);
CREATE TABLE Settings (SettingId INTEGER PRIMARY KEY, SettingKey TEXT UNIQUE, SettingValue TEXT);

-- A customer as the list shows it: main address, main telephone, category, age and the last past meeting; only
-- customers of a visible category (Categories.Visible, ticked in the list's 'Kategorie') or of none.
CREATE VIEW CustomerList AS SELECT c.CustomerId, c.FirstName, c.LastName, c.BirthDate,
  CASE WHEN c.BirthDate IS NULL THEN NULL ELSE strftime('%Y','now','localtime') - strftime('%Y',c.BirthDate)
    - (strftime('%m-%d','now','localtime') < strftime('%m-%d',c.BirthDate)) END AS Age,
  c.Description AS CustomerDescription, c.Email, c.CategoryId, g.CategoryName, c.Pesel, c.TelephoneId,
  t.TelephoneNumber, c.Male, c.Nip, a.Street, a.ZipCode, a.City, c.Occupation,
  (SELECT MAX(e.EventStart) FROM Calendar e WHERE e.CustomerId = c.CustomerId AND e.EventStart <= datetime('now','localtime')) AS LastMeeting,
  c.CompanyName, c.IsCompany
  FROM Customer c LEFT JOIN Categories g ON g.CategoryId = c.CategoryId
  LEFT JOIN Telephone t ON t.TelephoneId = c.TelephoneId LEFT JOIN Address a ON a.AddressId = c.MainAddressId
  WHERE g.CategoryId IS NULL OR g.Visible <> 0;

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

-- The update check downloads <UpdateURL><file named by GetUpdates> from the web-service stand-in on this machine
-- (stubs/AgentUbezpieczeniowy.Server serves ws\updates\ under /updates/).
INSERT INTO Settings (SettingKey, SettingValue) VALUES ('UpdateURL', 'http://127.0.0.1:8731/updates/');
-- The open pension funds (OFE) of 2008, for the OFE tab of the customer card.
INSERT INTO OfeCompanyName (Name) VALUES ('AEGON OFE'), ('AIG OFE'), ('Allianz Polska OFE'), ('Aviva OFE Aviva BZ WBK'),
  ('AXA OFE'), ('Bankowy OFE'), ('Generali OFE'), ('ING OFE'), ('Nordea OFE'), ('OFE Pekao'), ('OFE Pocztylion'),
  ('OFE Polsat'), ('OFE PZU Złota Jesień'), ('OFE WARTA');
-- Name days of common first names (the customer card's name-day button and first-name suggestions).
INSERT INTO NamesDays (FirstName, "Day", "Month") VALUES ('Adam',24,12), ('Agata',5,2), ('Agnieszka',21,1),
 ('Albert',17,6), ('Albert',15,11), ('Alojzy',21,6), ('Andrzej',4,2), ('Andrzej',16,5), ('Andrzej',30,11),
 ('Aniela',27,1), ('Anna',26,7), ('Antoni',17,1), ('Antoni',13,6), ('Apolonia',9,2), ('Augustyn',28,8),
 ('Baltazar',6,1), ('Barbara',4,12), ('Bartłomiej',24,8), ('Benedykt',11,7), ('Bernadeta',16,4), ('Bernard',20,8),
 ('Błażej',3,2), ('Cecylia',22,11), ('Dawid',29,12), ('Dominik',8,8), ('Dorota',6,2), ('Edward',13,10),
 ('Elżbieta',19,11), ('Eryk',18,5), ('Ewa',24,12), ('Faustyna',5,10), ('Filip',3,5), ('Filip',26,5), ('Florian',4,5),
 ('Franciszek',24,1), ('Franciszek',2,4), ('Franciszek',4,10), ('Franciszek',3,12), ('Gabriel',29,9),
 ('Genowefa',3,1), ('Grzegorz',12,3), ('Grzegorz',3,9), ('Helena',18,8), ('Henryk',13,7), ('Hieronim',30,9),
 ('Hubert',3,11), ('Ignacy',31,7), ('Irena',5,4), ('Ireneusz',28,6), ('Jacek',17,8), ('Jadwiga',16,10),
 ('Jakub',3,5), ('Jakub',25,7), ('Jan',8,3), ('Jan',16,5), ('Jan',24,6), ('Jan',29,8), ('Jan',23,12), ('Jan',27,12),
 ('Jerzy',23,4), ('Joachim',26,7), ('Joanna',30,5), ('Józef',19,3), ('Józef',1,5), ('Kacper',6,1), ('Karol',4,11),
 ('Katarzyna',29,4), ('Katarzyna',25,11), ('Kazimierz',4,3), ('Kinga',24,7), ('Klara',11,8), ('Krystyna',24,7),
 ('Krzysztof',25,7), ('Leon',10,11), ('Łucja',13,12), ('Łukasz',18,10), ('Maciej',24,2), ('Magdalena',22,7),
 ('Maksymilian',14,8), ('Małgorzata',20,7), ('Małgorzata',16,11), ('Marcin',11,11), ('Marek',25,4), ('Maria',15,8),
 ('Maria',8,9), ('Maria',12,9), ('Mariusz',19,1), ('Marta',29,7), ('Mateusz',21,9), ('Melchior',6,1),
 ('Michał',29,9), ('Mikołaj',6,12), ('Monika',27,8), ('Natalia',27,7), ('Norbert',6,6), ('Patryk',17,3),
 ('Paweł',25,1), ('Paweł',29,6), ('Piotr',22,2), ('Piotr',29,6), ('Rafał',29,9), ('Róża',23,8), ('Ryszard',3,4),
 ('Sebastian',20,1), ('Stanisław',8,5), ('Stanisław',13,11), ('Stefan',26,12), ('Sylwester',31,12),
 ('Szczepan',26,12), ('Szymon',28,10), ('Tadeusz',28,10), ('Teresa',1,10), ('Teresa',15,10), ('Tomasz',3,7),
 ('Tomasz',21,12), ('Urszula',21,10), ('Wacław',28,9), ('Walenty',14,2), ('Wawrzyniec',10,8), ('Wit',15,6),
 ('Władysław',27,6), ('Wojciech',23,4), ('Zbigniew',17,3), ('Zofia',15,5), ('Zygmunt',2,5);
-- One post code (the town hall's) of each voivodeship capital; NewAddress fills the city from the code.
INSERT INTO PostCity (CityName, PostNumber, voivodship) VALUES ('Warszawa','00-950','Mazowieckie'),
  ('Kraków','31-004','Małopolskie'), ('Łódź','90-926','Łódzkie'), ('Wrocław','50-141','Dolnośląskie'),
  ('Poznań','61-841','Wielkopolskie'), ('Gdańsk','80-803','Pomorskie'), ('Szczecin','70-456','Zachodniopomorskie'),
  ('Bydgoszcz','85-102','Kujawsko-Pomorskie'), ('Toruń','87-100','Kujawsko-Pomorskie'), ('Lublin','20-109','Lubelskie'),
  ('Katowice','40-098','Śląskie'), ('Białystok','15-950','Podlaskie'), ('Kielce','25-303','Świętokrzyskie'),
  ('Olsztyn','10-101','Warmińsko-Mazurskie'), ('Opole','45-015','Opolskie'), ('Rzeszów','35-064','Podkarpackie'),
  ('Zielona Góra','65-424','Lubuskie'), ('Gorzów Wielkopolski','66-400','Lubuskie');
-- Tips of the 'Czy wiesz, że...' window (shown at start when ticked in Ustawienia > Program), each put into
-- data\tips.tpl in place of {PLACEHOLDER}.
INSERT INTO Tips (Title, Content) VALUES
  ('Kategorie klientów', 'Przycisk <b>Kategorie</b> na <b>Liście klientów</b> wybiera, klientów których kategorii lista pokazuje. Kategorie dodasz przyciskiem obok pola <b>Kategoria</b> na karcie klienta.'),
  ('Zmiana kategorii', 'Zaznacz klientów na <b>Liście klientów</b>, kliknij prawym przyciskiem myszy i wybierz <b>Zmiana kategorii</b>, aby przenieść ich wszystkich do innej kategorii.'),
  ('Imieniny', 'Na karcie klienta przycisk obok pola <b>Data imienin</b> podaje dni imienin wpisanego imienia; wybrany dzień zostaje datą imienin klienta.'),
  ('Kopia bezpieczeństwa', 'W <b>Ustawieniach</b>, na zakładce <b>Kopie</b>, przycisk <b>Utwórz kopię bezpieczeństwa</b> zapisuje bazę danych do pliku, z którego ją potem przywrócisz.'),
  ('Import klientów', 'Klientów z arkusza kalkulacyjnego wczytasz z menu <b>Importy &gt; Import klientów z CSV</b>.'),
  ('Raport o kliencie', 'Przycisk <b>Raport</b> na karcie klienta zbiera jego dane, telefony, adresy, polisy i OFE w jednym raporcie.');
