-- Schemat bazy danych EvneRix (MariaDB), wersja 0.30
--
-- Loaded into an existing, empty database: mysql dbname < EvneRix.sql
-- Tables and columns are those the code in src/ reads or writes. Where mod_start/BazaDanych.cs
-- creates or alters a table (up to 0.12), its definition is kept, translated to MariaDB.
-- Types follow the casts in the code (MySqlConnector 2.4.0): INT -> int, SMALLINT -> short,
-- TINYINT(1) -> bool, DECIMAL -> decimal, DATETIME -> DateTime.

SET NAMES utf8mb4;
SET FOREIGN_KEY_CHECKS = 0;

-- ---------------------------------------------------------------------------------------------
-- Program level: version, own company, licence key, users, switches
-- ---------------------------------------------------------------------------------------------

-- BazaDanych.cs:215-220; read WHERE VersionID = 0
CREATE TABLE `Version` (
  `VersionID` TINYINT(1) NOT NULL,
  `Assembly` VARCHAR(8) NOT NULL,
  PRIMARY KEY (`VersionID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:185 (NazwaObiektuID was a bit key: row 0 = seller, row 1 = issuing branch)
CREATE TABLE `NazwaObiektu` (
  `NazwaObiektuID` TINYINT(1) NOT NULL,
  `Nazwisko` VARCHAR(30) NOT NULL,
  `Nazwa` VARCHAR(60) NOT NULL,
  `Ulica` VARCHAR(100) NULL,
  `KodPocztowy` VARCHAR(15) NULL,
  `Miejscowosc` VARCHAR(100) NULL,
  `Kraj` VARCHAR(20) NULL,
  `NIP` VARCHAR(20) NOT NULL,
  `Telefon` VARCHAR(20) NOT NULL,
  `Email` VARCHAR(40) NOT NULL,
  `Bank` VARCHAR(50) NULL,
  `NrKontaBankowego` VARCHAR(100) NULL,
  `WWW` VARCHAR(100) NULL,
  `Referencje` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (`NazwaObiektuID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:188; KEY is a reserved word
CREATE TABLE `Key` (
  `KeyID` TINYINT NOT NULL,
  `Key` VARCHAR(32) NOT NULL,
  PRIMARY KEY (`KeyID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:192-199, Active added in 0.12 (:302)
CREATE TABLE `Users` (
  `UserID` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(50) NOT NULL,
  `UserName` VARCHAR(50) NULL,
  `Email` VARCHAR(100) NULL,
  `Password` VARCHAR(100) NULL,
  `LastVisitDate` DATETIME NOT NULL,
  `UserType` VARCHAR(50) NOT NULL,
  `Active` TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (`UserID`),
  UNIQUE KEY `uUserName` (`UserName`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:237-245, 263; Settings.cs keys the rows by nazwa
CREATE TABLE `bittable` (
  `bit_id` INT NOT NULL AUTO_INCREMENT,
  `nazwa` VARCHAR(12) NOT NULL,
  `bit` TINYINT(1) NOT NULL,
  PRIMARY KEY (`bit_id`),
  UNIQUE KEY `uNazwa` (`nazwa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Invoicing dictionaries
-- ---------------------------------------------------------------------------------------------

-- BazaDanych.cs:328-336
CREATE TABLE `FormyPlatnosci` (
  `FormyPlatnosciID` INT NOT NULL AUTO_INCREMENT,
  `Nazwa` VARCHAR(20) NOT NULL,
  PRIMARY KEY (`FormyPlatnosciID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:433-450; vat_wartosc 100 = "zw", 101 = no rate
CREATE TABLE `vat` (
  `vat_id` INT NOT NULL AUTO_INCREMENT,
  `vat_nazwa` VARCHAR(6) NULL,
  `vat_opis` VARCHAR(10) NOT NULL,
  `vat_wartosc` DECIMAL(5,2) NOT NULL,
  PRIMARY KEY (`vat_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:305-309
CREATE TABLE `AsortymentGrupy` (
  `GrupaID` INT NOT NULL AUTO_INCREMENT,
  `Nazwa` VARCHAR(30) NOT NULL,
  `Active` TINYINT(1) NOT NULL,
  PRIMARY KEY (`GrupaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:311-320
CREATE TABLE `Asortyment` (
  `AsortymentID` INT NOT NULL AUTO_INCREMENT,
  `GrupaID` INT NOT NULL,
  `PKWiU` VARCHAR(20) NULL,
  `Nazwa` VARCHAR(255) NOT NULL,
  `Jednostka` VARCHAR(8) NOT NULL,
  `Netto` DECIMAL(9,4) NOT NULL,
  `VAT` TINYINT NOT NULL,
  `Active` TINYINT(1) NOT NULL,
  PRIMARY KEY (`AsortymentID`),
  CONSTRAINT `FK_Asortyment_Grupy` FOREIGN KEY (`GrupaID`) REFERENCES `AsortymentGrupy` (`GrupaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Number prefixes of the archive lists (MDIFaktury.cs:1859, 2259, 2384); '' = no prefix
CREATE TABLE `OpisTab` (
  `Nazwa` VARCHAR(20) NOT NULL,
  `Opis` VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (`Nazwa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Clients and school
-- ---------------------------------------------------------------------------------------------

-- CFirma.cs; AddRachunkiForm.cs (Nazwa 100, Adres 255, NIP 13 characters)
CREATE TABLE `Firma` (
  `FirmaID` INT NOT NULL AUTO_INCREMENT,
  `Nazwa` VARCHAR(100) NOT NULL,
  `Adres` VARCHAR(255) NULL,
  `NIP` VARCHAR(20) NULL,
  PRIMARY KEY (`FirmaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- CKlient.cs / CUczen5.cs (older data model)
CREATE TABLE `Klient` (
  `klientID` INT NOT NULL AUTO_INCREMENT,
  `nazwisko` VARCHAR(100) NOT NULL,
  `firmaID` INT NULL,
  PRIMARY KEY (`klientID`),
  CONSTRAINT `FK_Klient_Firma` FOREIGN KEY (`firmaID`) REFERENCES `Firma` (`FirmaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Pupils and clients. For companies (IsFirma = 1) Nazwisko holds the name and Wojewodztwo the
-- NIP (BazaDanych.cs:452-476 inserts only Nazwisko, Adres, Wojewodztwo, Active, IsFirma).
-- Firma is read by the archive lists of MDIFaktury.cs.
CREATE TABLE `Uczen` (
  `UczenID` INT NOT NULL AUTO_INCREMENT,
  `Imie` VARCHAR(20) NULL,
  `Nazwisko` VARCHAR(127) NOT NULL,
  `Plec` TINYINT(1) NOT NULL DEFAULT 0,
  `DataUr` DATETIME NULL,
  `MiejsceUr` VARCHAR(20) NULL,
  `Wojewodztwo` VARCHAR(20) NULL,
  `Adres` VARCHAR(255) NULL,
  `Telefon` VARCHAR(20) NULL,
  `Email` VARCHAR(50) NULL,
  `Poziom` VARCHAR(30) NULL,
  `Uwagi` VARCHAR(200) NULL,
  `Firma` VARCHAR(100) NULL,
  `IsFirma` TINYINT(1) NOT NULL DEFAULT 0,
  `Active` TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (`UczenID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AddOkresForm.cs
CREATE TABLE `Semestr` (
  `SemestrID` INT NOT NULL AUTO_INCREMENT,
  `DataRozp` DATETIME NOT NULL,
  `DataKonc` DATETIME NOT NULL,
  `Nazwa` VARCHAR(50) NOT NULL,
  PRIMARY KEY (`SemestrID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- CPrzedmiot.cs; EditPrzedmiot.cs (20 characters each)
CREATE TABLE `Przedmiot` (
  `PrzedmiotID` INT NOT NULL AUTO_INCREMENT,
  `Rzeczownik` VARCHAR(20) NULL,
  `Przymiotnik` VARCHAR(20) NULL,
  `Active` TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (`PrzedmiotID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- OperationPrzedmiot.cs; AddPoziom.cs (30 characters)
CREATE TABLE `Poziom` (
  `PoziomID` INT NOT NULL AUTO_INCREMENT,
  `PrzedmiotID` INT NOT NULL,
  `Nazwa` VARCHAR(30) NOT NULL,
  `Active` TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (`PoziomID`),
  CONSTRAINT `FK_Poziom_Przedmiot` FOREIGN KEY (`PrzedmiotID`) REFERENCES `Przedmiot` (`PrzedmiotID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- OperationOcena.cs; grades in use by Przydziel cannot be deleted
CREATE TABLE `Ocena` (
  `OcenaID` INT NOT NULL AUTO_INCREMENT,
  `Nazwa` VARCHAR(50) NOT NULL,
  `Active` TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (`OcenaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- CLektorzy.cs (Stawka is read with Convert.ToByte)
CREATE TABLE `Lektorzy` (
  `LektorID` INT NOT NULL AUTO_INCREMENT,
  `Imie` VARCHAR(20) NULL,
  `Nazwisko` VARCHAR(127) NOT NULL,
  `Plec` TINYINT(1) NOT NULL DEFAULT 0,
  `DataUr` DATETIME NULL,
  `MiejsceUr` VARCHAR(20) NULL,
  `Wojewodztwo` VARCHAR(20) NULL,
  `Adres` VARCHAR(255) NULL,
  `Email` VARCHAR(50) NULL,
  `Telefon` VARCHAR(20) NULL,
  `Poziom` VARCHAR(30) NULL,
  `Stawka` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `Uwagi` VARCHAR(200) NULL,
  `Active` TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (`LektorID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Course groups, CKurs.cs (LpGodzin bound as SmallInt, read with Convert.ToByte)
CREATE TABLE `Kurs` (
  `KursID` INT NOT NULL AUTO_INCREMENT,
  `SemestrID` INT NOT NULL,
  `PrzedmiotID` INT NOT NULL,
  `PoziomID` INT NOT NULL,
  `Nazwa` VARCHAR(100) NOT NULL,
  `LpGodzin` SMALLINT NOT NULL DEFAULT 0,
  `Cena` DECIMAL(9,2) NOT NULL DEFAULT 0,
  `Active` TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (`KursID`),
  CONSTRAINT `FK_Kurs_Semestr` FOREIGN KEY (`SemestrID`) REFERENCES `Semestr` (`SemestrID`),
  CONSTRAINT `FK_Kurs_Przedmiot` FOREIGN KEY (`PrzedmiotID`) REFERENCES `Przedmiot` (`PrzedmiotID`),
  CONSTRAINT `FK_Kurs_Poziom` FOREIGN KEY (`PoziomID`) REFERENCES `Poziom` (`PoziomID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Weekly slots, KursDniForm.cs: Dni 0 = Sunday .. 6 = Saturday; MinutStart/MinutEnd are minutes
-- after midnight and are unboxed as (short)
CREATE TABLE `KursDni` (
  `KursDniID` INT NOT NULL AUTO_INCREMENT,
  `KursID` INT NOT NULL,
  `LektorID` INT NOT NULL,
  `SalaID` INT NOT NULL DEFAULT 1,
  `Dni` TINYINT NOT NULL DEFAULT 0,
  `MinutStart` SMALLINT NOT NULL DEFAULT 0,
  `MinutEnd` SMALLINT NOT NULL DEFAULT 0,
  PRIMARY KEY (`KursDniID`),
  CONSTRAINT `FK_KursDni_Kurs` FOREIGN KEY (`KursID`) REFERENCES `Kurs` (`KursID`),
  CONSTRAINT `FK_KursDni_Lektorzy` FOREIGN KEY (`LektorID`) REFERENCES `Lektorzy` (`LektorID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Dated lessons, KursDniForm.cs: Data = date + start time; Minut = length, unboxed as (short)
CREATE TABLE `KursDzien` (
  `KursDzienID` INT NOT NULL AUTO_INCREMENT,
  `KursID` INT NOT NULL,
  `LektorID` INT NOT NULL,
  `SalaID` INT NOT NULL DEFAULT 1,
  `Data` DATETIME NOT NULL,
  `Minut` SMALLINT NOT NULL DEFAULT 0,
  PRIMARY KEY (`KursDzienID`),
  CONSTRAINT `FK_KursDzien_Kurs` FOREIGN KEY (`KursID`) REFERENCES `Kurs` (`KursID`),
  CONSTRAINT `FK_KursDzien_Lektorzy` FOREIGN KEY (`LektorID`) REFERENCES `Lektorzy` (`LektorID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Holidays, CKursDniWolne.cs; the id must stay the first column (DniWolneForm.cs:21)
CREATE TABLE `KursDniWolne` (
  `KursDniWolneID` INT NOT NULL AUTO_INCREMENT,
  `DataStart` DATETIME NOT NULL,
  `DataEnd` DATETIME NOT NULL,
  PRIMARY KEY (`KursDniWolneID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Enrolment of a pupil in a course. Rata5-Rata0 added in 0.8, Uwagi in 0.9, amounts
-- numeric(9,2) since 0.12 (BazaDanych.cs:223-236, 287-299).
CREATE TABLE `Przydziel` (
  `PrzydzielID` INT NOT NULL AUTO_INCREMENT,
  `UczenID` INT NOT NULL,
  `KursID` INT NOT NULL,
  `SemestrID` INT NULL,
  `OcenaID` INT NULL,
  `Cena` DECIMAL(9,2) NOT NULL DEFAULT 0,
  `Wplata` DECIMAL(9,2) NOT NULL DEFAULT 0,
  `Cena2` DECIMAL(9,2) NOT NULL DEFAULT 0,
  `Wplata2` DECIMAL(9,2) NOT NULL DEFAULT 0,
  `Rata2` DECIMAL(9,2) NULL,
  `Rata3` DECIMAL(9,2) NULL,
  `Rata4` DECIMAL(9,2) NULL,
  `Rata5` DECIMAL(9,2) NULL,
  `Rata6` DECIMAL(9,2) NULL,
  `Rata7` DECIMAL(9,2) NULL,
  `Rata8` DECIMAL(9,2) NULL,
  `Rata9` DECIMAL(9,2) NULL,
  `Rata0` DECIMAL(9,2) NULL,
  `Uwagi` VARCHAR(64) NULL,
  PRIMARY KEY (`PrzydzielID`),
  CONSTRAINT `FK_Przydziel_Uczen` FOREIGN KEY (`UczenID`) REFERENCES `Uczen` (`UczenID`),
  CONSTRAINT `FK_Przydziel_Kurs` FOREIGN KEY (`KursID`) REFERENCES `Kurs` (`KursID`),
  CONSTRAINT `FK_Przydziel_Semestr` FOREIGN KEY (`SemestrID`) REFERENCES `Semestr` (`SemestrID`),
  CONSTRAINT `FK_Przydziel_Ocena` FOREIGN KEY (`OcenaID`) REFERENCES `Ocena` (`OcenaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:267-276 (0.11)
CREATE TABLE `DziennikOcen` (
  `DziennikID` INT NOT NULL AUTO_INCREMENT,
  `PrzydzielID` INT NOT NULL,
  `LektorID` INT NULL,
  `Data` DATETIME NOT NULL,
  `Opis` VARCHAR(48) NOT NULL,
  `Waga` SMALLINT NOT NULL,
  `Ocena` SMALLINT NOT NULL,
  PRIMARY KEY (`DziennikID`),
  CONSTRAINT `FK_DziennikOcen_Przydziel` FOREIGN KEY (`PrzydzielID`) REFERENCES `Przydziel` (`PrzydzielID`) ON DELETE CASCADE,
  CONSTRAINT `FK_DziennikOcen_Lektorzy` FOREIGN KEY (`LektorID`) REFERENCES `Lektorzy` (`LektorID`) ON DELETE SET NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- CKsiazki.cs (Rok is unboxed as (int))
CREATE TABLE `Ksiazki` (
  `KsiazkaID` INT NOT NULL AUTO_INCREMENT,
  `Autor` VARCHAR(100) NULL,
  `Tytul` VARCHAR(255) NOT NULL,
  `Opis` VARCHAR(255) NULL,
  `Rok` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`KsiazkaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AddOddajKsiazkeForm.cs: a loan to a pupil (UczenID) or else to a lecturer (LektorID)
CREATE TABLE `KsiazkiWypozyczone` (
  `KsiazkiWypozyczoneID` INT NOT NULL AUTO_INCREMENT,
  `KsiazkaID` INT NOT NULL,
  `UczenID` INT NULL,
  `LektorID` INT NULL,
  `DataStart` DATETIME NOT NULL,
  `DataEnd` DATETIME NOT NULL,
  `Oddana` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (`KsiazkiWypozyczoneID`),
  CONSTRAINT `FK_KsiazkiWyp_Ksiazki` FOREIGN KEY (`KsiazkaID`) REFERENCES `Ksiazki` (`KsiazkaID`),
  CONSTRAINT `FK_KsiazkiWyp_Uczen` FOREIGN KEY (`UczenID`) REFERENCES `Uczen` (`UczenID`),
  CONSTRAINT `FK_KsiazkiWyp_Lektorzy` FOREIGN KEY (`LektorID`) REFERENCES `Lektorzy` (`LektorID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Bills, CRachunki.cs; Ilosc added in 0.10, Termin and Jednostka in 0.11.
-- Cena holds the total value; Status 1 = cash, 0 = transfer (read with Convert.ToByte).
CREATE TABLE `Rachunki` (
  `RachunekID` INT NOT NULL AUTO_INCREMENT,
  `RachunekNr` INT NOT NULL,
  `Data` DATETIME NULL,
  `Tytul` VARCHAR(255) NULL,
  `FirmaID` INT NULL,
  `Cena` DECIMAL(11,2) NOT NULL DEFAULT 0,
  `Ilosc` DECIMAL(7,2) NOT NULL DEFAULT 1,
  `Status` TINYINT NULL,
  `SemestrID` INT NULL,
  `KursID` INT NULL,
  `UczenID` INT NULL,
  `Termin` DATETIME NULL,
  `Jednostka` VARCHAR(6) NULL,
  PRIMARY KEY (`RachunekID`),
  CONSTRAINT `FK_Rachunki_Firma` FOREIGN KEY (`FirmaID`) REFERENCES `Firma` (`FirmaID`),
  CONSTRAINT `FK_Rachunki_Semestr` FOREIGN KEY (`SemestrID`) REFERENCES `Semestr` (`SemestrID`),
  CONSTRAINT `FK_Rachunki_Kurs` FOREIGN KEY (`KursID`) REFERENCES `Kurs` (`KursID`),
  CONSTRAINT `FK_Rachunki_Uczen` FOREIGN KEY (`UczenID`) REFERENCES `Uczen` (`UczenID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Documents (0.12 and later)
-- ---------------------------------------------------------------------------------------------

-- BazaDanych.cs:341-404
CREATE TABLE `dok_dokument` (
  `dok_id` INT NOT NULL AUTO_INCREMENT,
  `dok_typ` TINYINT NOT NULL,
  `dok_nr` INT NOT NULL,
  `dok_nrroz` VARCHAR(3) NULL,
  `dok_nrmie` TINYINT(1) NOT NULL,
  `dok_nrpelny` VARCHAR(30) NOT NULL,
  `dok_dodok_id` INT NULL,
  `dok_datasprz` DATETIME NOT NULL,
  `dok_datawyst` DATETIME NOT NULL,
  `dok_dataplat` DATETIME NOT NULL,
  `dok_user_id` INT NOT NULL,
  `dok_klient_id` INT NULL,
  `dok_platnosc1_id` INT NOT NULL,
  `dok_platnosc2_id` INT NULL,
  `dok_waluta` VARCHAR(3) NOT NULL,
  `dok_walutakurs` DECIMAL(9,4) NOT NULL,
  `dok_wnetto` DECIMAL(9,2) NOT NULL,
  `dok_wbrutto1` DECIMAL(9,2) NOT NULL,
  `dok_wbrutto2` DECIMAL(9,2) NOT NULL,
  `dok_rez_id` INT NULL,
  `dok_uwagi` VARCHAR(128) NULL,
  `dok_fiskalny` TINYINT(1) NOT NULL,
  `dok_status` TINYINT(1) NOT NULL,
  `dok_wydruk` TINYINT(1) NOT NULL,
  PRIMARY KEY (`dok_id`),
  CONSTRAINT `FK_dokument_dokument` FOREIGN KEY (`dok_dodok_id`) REFERENCES `dok_dokument` (`dok_id`),
  CONSTRAINT `FK_dokument_Users` FOREIGN KEY (`dok_user_id`) REFERENCES `Users` (`UserID`),
  CONSTRAINT `FK_dokument_Klienci` FOREIGN KEY (`dok_klient_id`) REFERENCES `Uczen` (`UczenID`),
  CONSTRAINT `FK_dokument_FormyPlatnosci1` FOREIGN KEY (`dok_platnosc1_id`) REFERENCES `FormyPlatnosci` (`FormyPlatnosciID`),
  CONSTRAINT `FK_dokument_FormyPlatnosci2` FOREIGN KEY (`dok_platnosc2_id`) REFERENCES `FormyPlatnosci` (`FormyPlatnosciID`),
  CONSTRAINT `FK_dokument_Rezerwacje` FOREIGN KEY (`dok_rez_id`) REFERENCES `Przydziel` (`PrzydzielID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- BazaDanych.cs:408-430; dpoz_dpoz_id links a correction line to the corrected line (no FK)
CREATE TABLE `dok_pozycja` (
  `dpoz_id` INT NOT NULL AUTO_INCREMENT,
  `dpoz_dok_id` INT NOT NULL,
  `dpoz_asort_id` INT NULL,
  `dpoz_lp` INT NOT NULL,
  `dpoz_nazwa` VARCHAR(255) NOT NULL,
  `dpoz_pkwiu` VARCHAR(20) NULL,
  `dpoz_ilosc` DECIMAL(9,4) NOT NULL,
  `dpoz_jedn` VARCHAR(8) NOT NULL,
  `dpoz_netto` DECIMAL(9,4) NOT NULL,
  `dpoz_brutto` DECIMAL(9,4) NOT NULL,
  `dpoz_rabat` TINYINT NOT NULL,
  `dpoz_vat` TINYINT NOT NULL,
  `dpoz_wnetto` DECIMAL(9,4) NOT NULL,
  `dpoz_wbrutto` DECIMAL(9,4) NOT NULL,
  `dpoz_dpoz_id` INT NULL,
  PRIMARY KEY (`dpoz_id`),
  CONSTRAINT `FK_dok_pozycja_dok` FOREIGN KEY (`dpoz_dok_id`) REFERENCES `dok_dokument` (`dok_id`),
  CONSTRAINT `FK_dok_pozycja_asort` FOREIGN KEY (`dpoz_asort_id`) REFERENCES `Asortyment` (`AsortymentID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Correction lines, only used by MelriNia/CDokPozKorekta.cs
CREATE TABLE `dok_pozkor` (
  `dpoz_id` INT NOT NULL AUTO_INCREMENT,
  `dpk_dok_id` INT NOT NULL,
  `dpoz_asort_id` INT NULL,
  `dpk_dpoz_id` INT NULL,
  `dpoz_nazwa` VARCHAR(255) NOT NULL,
  `dpoz_pkwiu` VARCHAR(20) NULL,
  `dpoz_ilosc` DECIMAL(9,4) NOT NULL,
  `dpoz_jedn` VARCHAR(8) NOT NULL,
  `dpoz_rabat` TINYINT NOT NULL,
  `dpoz_netto` DECIMAL(9,4) NOT NULL,
  `dpoz_brutto` DECIMAL(9,4) NOT NULL,
  `dpoz_vat` TINYINT NOT NULL,
  `dpoz_wnetto` DECIMAL(9,4) NOT NULL,
  `dpoz_wbrutto` DECIMAL(9,4) NOT NULL,
  PRIMARY KEY (`dpoz_id`),
  KEY `ix_dpk_dok_id` (`dpk_dok_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Cash documents, MelriNia/CDokKasowe.cs (dks_typ 1-4). dks_rezgrup_id and dks_pole_rez_id are
-- written by the INSERT/UPDATE but never read.
CREATE TABLE `dok_kasowe` (
  `dks_id` INT NOT NULL AUTO_INCREMENT,
  `dks_typ` SMALLINT NOT NULL,
  `dks_nr` INT NOT NULL,
  `dks_nrpelny` VARCHAR(30) NOT NULL,
  `dks_dodok_id` INT NULL,
  `dks_dataplat` DATETIME NOT NULL,
  `dks_user_id` INT NOT NULL,
  `dks_klient_id` INT NULL,
  `dks_platnosc1_id` INT NOT NULL,
  `dks_waluta` VARCHAR(3) NOT NULL,
  `dks_walutakurs` DECIMAL(9,4) NOT NULL,
  `dks_rez_id` INT NULL,
  `dks_rezgrup_id` INT NULL,
  `dks_pole_rez_id` INT NULL,
  `dks_kwota` DECIMAL(9,2) NOT NULL,
  `dks_tytul` VARCHAR(255) NULL,
  PRIMARY KEY (`dks_id`),
  CONSTRAINT `FK_kasowe_dokument` FOREIGN KEY (`dks_dodok_id`) REFERENCES `dok_dokument` (`dok_id`) ON DELETE SET NULL,
  CONSTRAINT `FK_kasowe_Users` FOREIGN KEY (`dks_user_id`) REFERENCES `Users` (`UserID`),
  CONSTRAINT `FK_kasowe_Klienci` FOREIGN KEY (`dks_klient_id`) REFERENCES `Uczen` (`UczenID`),
  CONSTRAINT `FK_kasowe_FormyPlatnosci1` FOREIGN KEY (`dks_platnosc1_id`) REFERENCES `FormyPlatnosci` (`FormyPlatnosciID`),
  CONSTRAINT `FK_kasowe_Rezerwacje` FOREIGN KEY (`dks_rez_id`) REFERENCES `Przydziel` (`PrzydzielID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Archive of the documents before 0.12, read only by MelriNia/MDIFaktury.cs
-- ---------------------------------------------------------------------------------------------

CREATE TABLE `Faktury` (
  `FakturaID` INT NOT NULL AUTO_INCREMENT,
  `FakturaNr` INT NOT NULL,
  `DataWystawienia` DATETIME NOT NULL,
  `TerminPlatnosci` DATETIME NULL,
  `UczenID` INT NOT NULL,
  `Zaplacono` TINYINT(1) NOT NULL DEFAULT 0,
  `Zaliczkowa` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (`FakturaID`),
  CONSTRAINT `FK_Faktury_Uczen` FOREIGN KEY (`UczenID`) REFERENCES `Uczen` (`UczenID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `FakturaAsortyment` (
  `FakturaID` INT NOT NULL,
  `Netto` DECIMAL(9,4) NOT NULL,
  `Ilosc` DECIMAL(9,4) NOT NULL,
  `Rabat` TINYINT NOT NULL DEFAULT 0,
  CONSTRAINT `FK_FakturaAsortyment_Faktury` FOREIGN KEY (`FakturaID`) REFERENCES `Faktury` (`FakturaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Proformy` (
  `ProformaID` INT NOT NULL AUTO_INCREMENT,
  `ProformaNr` INT NOT NULL,
  `DataWystawienia` DATETIME NOT NULL,
  `TerminPlatnosci` DATETIME NULL,
  `UczenID` INT NOT NULL,
  `FakturaID` INT NULL,
  `Anulowano` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (`ProformaID`),
  CONSTRAINT `FK_Proformy_Uczen` FOREIGN KEY (`UczenID`) REFERENCES `Uczen` (`UczenID`),
  CONSTRAINT `FK_Proformy_Faktury` FOREIGN KEY (`FakturaID`) REFERENCES `Faktury` (`FakturaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ProformaAsortyment` (
  `ProformaID` INT NOT NULL,
  `Netto` DECIMAL(9,4) NOT NULL,
  `Ilosc` DECIMAL(9,4) NOT NULL,
  `Rabat` TINYINT NOT NULL DEFAULT 0,
  CONSTRAINT `FK_ProformaAsortyment_Proformy` FOREIGN KEY (`ProformaID`) REFERENCES `Proformy` (`ProformaID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Rachunek` (
  `RachunekID` INT NOT NULL AUTO_INCREMENT,
  `RachunekNr` INT NOT NULL,
  `DataWystawienia` DATETIME NOT NULL,
  `UczenID` INT NOT NULL,
  PRIMARY KEY (`RachunekID`),
  CONSTRAINT `FK_Rachunek_Uczen` FOREIGN KEY (`UczenID`) REFERENCES `Uczen` (`UczenID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `RachunekAsortyment` (
  `RachunekID` INT NOT NULL,
  `Brutto` DECIMAL(9,4) NOT NULL,
  `Ilosc` DECIMAL(9,4) NOT NULL,
  `Rabat` TINYINT NOT NULL DEFAULT 0,
  CONSTRAINT `FK_RachunekAsortyment_Rachunek` FOREIGN KEY (`RachunekID`) REFERENCES `Rachunek` (`RachunekID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Netto is unboxed as (decimal) (MDIFaktury.cs:2407); dok_id points at the new-style document
CREATE TABLE `KorektyFaktur` (
  `KorektaID` INT NOT NULL AUTO_INCREMENT,
  `KorektaNr` INT NOT NULL,
  `DataWystawienia` DATETIME NOT NULL,
  `Netto` DECIMAL(9,2) NOT NULL,
  `UczenID` INT NOT NULL,
  `dok_id` INT NULL,
  PRIMARY KEY (`KorektaID`),
  CONSTRAINT `FK_KorektyFaktur_Uczen` FOREIGN KEY (`UczenID`) REFERENCES `Uczen` (`UczenID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Seed rows
-- ---------------------------------------------------------------------------------------------

INSERT INTO `Version` (`VersionID`, `Assembly`) VALUES (0, '0.30');

INSERT INTO `bittable` (`bit_id`, `nazwa`, `bit`) VALUES
  (1, 'GodzLek', 1),
  (2, 'RozRokMie', 0),
  (3, 'Rachunek', 0);

INSERT INTO `FormyPlatnosci` (`FormyPlatnosciID`, `Nazwa`) VALUES
  (1, 'Gotówka'),
  (2, 'Przelew'),
  (3, 'Karta płatnicza');

INSERT INTO `vat` (`vat_id`, `vat_nazwa`, `vat_opis`, `vat_wartosc`) VALUES
  (1, '23 %', 'PTU_A', 23),
  (2, '8 %', 'PTU_B', 8),
  (3, '5 %', 'PTU_C', 5),
  (4, '0 %', 'PTU_D', 0),
  (5, '', 'PTU_E', 101),
  (6, '', 'PTU_F', 101),
  (7, 'zw', 'PTU_G', 100);

INSERT INTO `AsortymentGrupy` (`GrupaID`, `Nazwa`, `Active`) VALUES (1, 'Usługi', 1);

INSERT INTO `OpisTab` (`Nazwa`, `Opis`) VALUES
  ('FakPrzedr', ''),
  ('RachPrzedr', '');

-- The first grade is the blank default given to every pupil (OperationOcena.Designer.cs:167)
INSERT INTO `Ocena` (`OcenaID`, `Nazwa`, `Active`) VALUES (1, '-', 1);

INSERT INTO `Users` (`UserID`, `Name`, `UserName`, `Email`, `Password`, `LastVisitDate`, `UserType`, `Active`) VALUES
  (1, 'Administrator', 'admin', NULL, 'admin', NOW(), 'admin', 1);

SET FOREIGN_KEY_CHECKS = 1;
