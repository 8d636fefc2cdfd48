-- EvmeNia database: the tables the program uses and the rows it needs on first start.
-- Run as a whole on a new, empty database.
--
-- Types: text is TEXT COLLATE NOCASE (text compares without case, as in Access), memo TEXT,
-- single/double REAL, AutoNumber INTEGER PRIMARY KEY AUTOINCREMENT, dates DATETIME (stored as
-- 'yyyy-MM-dd HH:mm:ss'), Yes/No BOOLEAN 0/1, which cannot be Null: a Null written to it is
-- stored as 0 (No).

CREATE TABLE COMMON_ITEM_HEADER (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ITEM_ID TEXT COLLATE NOCASE
);

-- Settings, lookups, contact types, payment methods, expense categories and grid widths, each
-- under its header.
CREATE TABLE COMMON_ITEMS (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    NAME TEXT COLLATE NOCASE,
    ITEM_TYPE_HEADER_ID INTEGER,
    ITEM_VALUE TEXT COLLATE NOCASE,
    SYSTEM_SETTING BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE CONTACTS (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CLIENT_ID TEXT COLLATE NOCASE,
    TITLE_ID INTEGER,
    FIRST_NAME TEXT COLLATE NOCASE,
    LAST_NAME TEXT COLLATE NOCASE,
    COMPANY_NAME TEXT COLLATE NOCASE,
    ADDRESS_1 TEXT COLLATE NOCASE,
    ADDRESS_2 TEXT COLLATE NOCASE,
    ADDRESS_3 TEXT COLLATE NOCASE,
    ADDRESS_4 TEXT COLLATE NOCASE,
    POST_CODE TEXT COLLATE NOCASE,
    TELEPHONE TEXT COLLATE NOCASE,
    MOBILE_NUMBER TEXT COLLATE NOCASE,
    FAX TEXT COLLATE NOCASE,
    E_MAIL TEXT COLLATE NOCASE,
    CATEGORY_ID INTEGER,
    CONTACT_TYPE_ID INTEGER,
    INACTIVE BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    PAYMENT_TERMS INTEGER
);

-- Journeys (income).
CREATE TABLE JOURNEY (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    JOURNEY_DATE DATETIME,
    JOURNEY_TIME TEXT COLLATE NOCASE,
    JOURNEY_TIME_SPECIFIED BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    CLIENT_CONTACT_ID INTEGER,
    DRIVER_CONTACT_ID INTEGER,
    INVOICE_TO_CONTACT_ID INTEGER,
    REFEREE_CONTACT_ID INTEGER,
    PASSENGERS TEXT COLLATE NOCASE,
    JOURNEY_FROM TEXT COLLATE NOCASE,
    DESTINATION TEXT COLLATE NOCASE,
    PRICE REAL,
    OCC REAL DEFAULT 0,
    TOTAL REAL DEFAULT 0,
    PAYMENT_METHOD_ID INTEGER,
    PAYMENT_DATE DATETIME,
    PAYMENT_FULLY_PAID BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    INVOICE_NUMBER TEXT COLLATE NOCASE,
    MEMORISED_STATUS INTEGER DEFAULT 0,
    REMARKS_STATUS INTEGER DEFAULT 0,
    JOURNEY_REMARKS TEXT,
    PAYMENT_TERMS INTEGER DEFAULT 30,
    PAYMENT_TERMS_DATE DATETIME
);

-- Expenses and the payments made against them.
CREATE TABLE EXPENDITURE (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    EXPENDITURE_DATE DATETIME,
    SUPPLIER_CONTACT_ID INTEGER,
    EXPENDITURE_CATEGORY_ID INTEGER,
    AMOUND_PAYBLE REAL,
    NARRATION TEXT COLLATE NOCASE,
    PAYMENT_FULLY_PAID BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE PAYMENTS (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    EXPENDITURE_ID INTEGER,
    NARRATIVE TEXT COLLATE NOCASE,
    PAYMENT_METHOD_ID INTEGER,
    PAYMENT_DATE DATETIME,
    AMOUNT_PAID REAL
);

-- Next numbers: 1 invoice, 2 client, 3 supplier, 4 driver, 5 other contact.
CREATE TABLE INVOICE_SEQUENCE (
    ID INTEGER PRIMARY KEY,
    CURRENT_SEQUENCE INTEGER
);

-- The program gives the ID itself (max(ID) + 1).
CREATE TABLE ACCOUNTANT_DETAILS (
    ID INTEGER PRIMARY KEY DEFAULT 0,
    Name TEXT COLLATE NOCASE,
    Address1 TEXT COLLATE NOCASE,
    Address2 TEXT COLLATE NOCASE,
    Address3 TEXT COLLATE NOCASE,
    Address4 TEXT COLLATE NOCASE,
    Country TEXT COLLATE NOCASE,
    PostCode TEXT COLLATE NOCASE,
    MobileNumber TEXT COLLATE NOCASE,
    Telephone TEXT COLLATE NOCASE,
    FAX TEXT COLLATE NOCASE,
    Email TEXT COLLATE NOCASE,
    URL TEXT COLLATE NOCASE,
    Description TEXT COLLATE NOCASE,
    Accountant_Status INTEGER DEFAULT 0,
    Logo TEXT COLLATE NOCASE,
    NameCountry TEXT COLLATE NOCASE,
    Flag INTEGER DEFAULT 0
);

CREATE TABLE Country_List (
    CountryId INTEGER PRIMARY KEY DEFAULT 0,
    CountryName TEXT COLLATE NOCASE
);

CREATE TABLE Note_Reminder (
    Week_Begin DATETIME,
    Week_End DATETIME,
    Reminder_Note TEXT,
    PRIMARY KEY (Week_Begin, Week_End)
);

-- Scratch table for the weekly income and expenses summary; the column order matters.
CREATE TABLE DUMMY (
    DT DATETIME,
    CATEGORY TEXT COLLATE NOCASE,
    AMOUNT_PAY REAL
);

CREATE TABLE Week_Expenses (
    DT DATETIME,
    CATEGORY TEXT COLLATE NOCASE,
    Amount REAL,
    Day_name TEXT COLLATE NOCASE
);

CREATE TABLE Week_Income (
    dt DATETIME,
    Amount REAL,
    Day_name TEXT COLLATE NOCASE
);

CREATE TABLE week_name (
    week_no INTEGER,
    week_name TEXT COLLATE NOCASE
);

CREATE TABLE Version (
    Version_Number TEXT COLLATE NOCASE
);

-- The activation key, once the program is activated.
CREATE TABLE APP_AUTHENTICATION (
    DETAILS TEXT COLLATE NOCASE
);


-- Item headers. The program names 1, 4, 6 and 10 by number.
INSERT INTO COMMON_ITEM_HEADER (ID, ITEM_ID) VALUES
    (1, 'BUSINESS'),
    (2, 'BUSINESS_CLIENT_TYPE'),
    (3, 'PAYMENT_METHOD'),
    (4, 'LANGUAGE'),
    (5, 'DATE_FORMATES'),
    (6, 'SUPPLIER_CATEGORY'),
    (10, 'GRID_COLUMN_WIDTH');


-- Settings (header 1, BUSINESS), read by name. Yes/No settings are the text True or False.
-- 53 is read by number.
INSERT INTO COMMON_ITEMS (ID, NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES
    (1, 'Invoice Format Prefix', 1, 'INV', 1),
    (2, 'Default Date Format', 1, 'dd/MM/yyyy', 1),
    (3, 'Invoice Footer Message', 1, 'Thank you for your business.', 1),
    (4, 'Default Currency Symbol', 1, '£', 1),
    (5, 'Default Language', 1, 'en-US', 1),
    (6, 'Default Logo', 1, '', 1),
    (7, 'Client Contact ID Prefix', 1, 'CL', 1),
    (8, 'Driver Contact ID Prefix', 1, 'DR', 1),
    (9, 'Other Contact ID Prefix', 1, 'OT', 1),
    (10, 'Business Name', 1, '', 1),
    (11, 'Business Address 1', 1, '', 1),
    (12, 'Business Address 2', 1, '', 1),
    (13, 'Business Address 3', 1, '', 1),
    (14, 'Business Address 4', 1, '', 1),
    (15, 'Business Address Post Code', 1, '', 1),
    (16, 'Business Telephone', 1, '', 1),
    (17, 'Business Mobile', 1, '', 1),
    (18, 'Business FAX', 1, '', 1),
    (19, 'Business Web Site', 1, '', 1),
    (20, 'Business E-Mail', 1, '', 1),
    (21, 'Include Business Address 1', 1, 'True', 1),
    (22, 'Include Business Address 2', 1, 'True', 1),
    (23, 'Include Business Address 3', 1, 'True', 1),
    (24, 'Include Business Address 4', 1, 'True', 1),
    (25, 'Include Post Code', 1, 'True', 1),
    (26, 'Include Telephone', 1, 'True', 1),
    (27, 'Include Mobile Number', 1, 'True', 1),
    (28, 'Include FAX', 1, 'True', 1),
    (29, 'Include Web Site', 1, 'True', 1),
    (30, 'Include Email', 1, 'True', 1),
    (31, 'Include Logo', 1, 'False', 1),
    (32, 'Default Payment Terms', 1, '30', 1),
    (33, 'Sound-On Startup', 1, 'False', 1),
    (34, 'Sound-On Close', 1, 'False', 1),
    (35, 'Sound-On Menus', 1, 'False', 1),
    (36, 'Invoice Name', 1, 'STATEMENT', 1),
    (37, 'TipFlag', 1, 'True', 1),
    (38, 'Trail Version', 1, 'True', 1),
    (39, 'Currency Symbol', 1, '£', 1),
    (40, 'Currency Symbol', 1, '$', 1),
    (49, 'Currency Symbol', 1, '€', 1),
    (53, 'Supplier Contact ID Prefix', 1, 'SU', 1);

-- Contact types (41 to 43 are read by number; the names are unique in the table).
INSERT INTO COMMON_ITEMS (ID, NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES
    (41, 'Client', 2, 'Client', 1),
    (42, 'Driver', 2, 'Driver', 1),
    (43, 'Supplier', 2, 'Supplier', 1),
    (117, 'Other', 2, 'Other', 1);

-- Payment methods (read by number: 44 cash, 45 cheque, 46 credit card, 134 debit card, 135 online).
INSERT INTO COMMON_ITEMS (ID, NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES
    (44, 'Cash', 3, 'Cash', 1),
    (45, 'Cheque', 3, 'Cheque', 1),
    (46, 'Credit Card', 3, 'Credit Card', 1),
    (134, 'Debit Card', 3, 'Debit Card', 1),
    (135, 'Online', 3, 'Online', 1);

-- Languages: the name shown and the culture the program uses.
INSERT INTO COMMON_ITEMS (ID, NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES
    (50, 'English', 4, 'en-US', 1),
    (51, 'French', 4, 'fr-FR', 1),
    (52, 'German', 4, 'de-DE', 1);

-- Date formats: .NET date patterns, shown as they are; each separates its parts with '/',
-- on which Quick Input splits the format to label its days.
INSERT INTO COMMON_ITEMS (ID, NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES
    (54, 'dd/MM/yyyy', 5, 'dd/MM/yyyy', 1),
    (55, 'MM/dd/yyyy', 5, 'MM/dd/yyyy', 1),
    (56, 'yyyy/MM/dd', 5, 'yyyy/MM/dd', 1);

-- Expense categories (header 6).
INSERT INTO COMMON_ITEMS (ID, NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES
    (59, 'Circuit Rent', 6, 'Circuit Rent', 0),
    (60, 'Fuel', 6, 'Fuel', 0),
    (61, 'Insurance', 6, 'Insurance', 0),
    (62, 'Mobile Phone', 6, 'Mobile Phone', 0),
    (63, 'Parking', 6, 'Parking', 0),
    (64, 'Public Carriage Office', 6, 'Public Carriage Office', 0),
    (65, 'Road Tax', 6, 'Road Tax', 0),
    (66, 'Servicing', 6, 'Servicing', 0),
    (67, 'Tyres', 6, 'Tyres', 0),
    (68, 'Vehicle Rental', 6, 'Vehicle Rental', 0),
    (69, 'Washing', 6, 'Washing', 0);

-- Grid column widths in pixels (header 10).
INSERT INTO COMMON_ITEMS (ID, NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES
    (70, 'View Journey Date Width', 10, '135', 1),
    (71, 'View Journey Client Name Width', 10, '161', 1),
    (72, 'View Journey Passengers Width', 10, '80', 1),
    (73, 'View Journey From Width', 10, '97', 1),
    (74, 'View Journey To Width', 10, '78', 1),
    (75, 'View Journey Price Width', 10, '77', 1),
    (76, 'View Journey Paid Width', 10, '40', 1),
    (77, 'View Journey OCC Width', 10, '60', 1),
    (78, 'View Journey TotalPrice Width', 10, '90', 1),
    (79, 'View Journey Remarks Width', 10, '202', 1),
    (80, 'Receive Payments Date Width', 10, '112', 1),
    (81, 'Receive Payments Amount Width', 10, '282', 1),
    (82, 'Pay Bills Date Width', 10, '123', 1),
    (83, 'Pay Bills Invoice Amount Width', 10, '137', 1),
    (84, 'Pay Bills Amount Due Width', 10, '140', 1),
    (85, 'View Payments Date Width', 10, '153', 1),
    (86, 'View Payments Amount Paid Width', 10, '163', 1),
    (87, 'View Payments Payment Method Width', 10, '221', 1),
    (88, 'View Payments Client Name Width', 10, '402', 1),
    (89, 'View Expenses Date Width', 10, '150', 1),
    (90, 'View Expenses Amount Payable Width', 10, '150', 1),
    (91, 'View Expenses Paid Width', 10, '150', 1),
    (92, 'View Expenses Narrative Width', 10, '117', 1),
    (93, 'View Expenses Category Width', 10, '219', 1),
    (94, 'View Expenses Supplier Width', 10, '160', 1),
    (95, 'Client Report Invoice Number Width', 10, '165', 1),
    (96, 'Client Report Invoice Date Width', 10, '165', 1),
    (97, 'Client Report Payment Date Width', 10, '165', 1),
    (98, 'Client Report Invoice Amount Width', 10, '165', 1),
    (99, 'Client Report Paid Width', 10, '165', 1),
    (100, 'Client Report Payment Method Width', 10, '165', 1),
    (101, 'Income Expenses List Date Width', 10, '200', 1),
    (102, 'Income Expenses List Income Width', 10, '200', 1),
    (103, 'Income Expenses List Expense Width', 10, '150', 1),
    (104, 'Income Expenses List ClientSupplier Width', 10, '250', 1),
    (105, 'Income Expenses List Details Width', 10, '200', 1),
    (106, 'Income Expenses Summary Category Width', 10, '500', 1),
    (107, 'Income Expenses Summary Expenditure Width', 10, '500', 1),
    (108, 'Print Monthly Statements Client Name Width', 10, '414', 1),
    (109, 'Print Monthly Statements Price Width', 10, '132', 1),
    (110, 'Print Monthly Statements Brought Forword Width', 10, '281', 1),
    (111, 'Print Monthly Statements Amount Due Width', 10, '197', 1);

-- Contact titles (header 7), the contacts' TITLE_ID.
INSERT INTO COMMON_ITEM_HEADER (ID, ITEM_ID) VALUES (7, 'TITLE');
INSERT INTO COMMON_ITEMS (ID, NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES
    (112, 'Mr', 7, 'Mr', 0),
    (113, 'Mrs', 7, 'Mrs', 0),
    (114, 'Miss', 7, 'Miss', 0),
    (115, 'Ms', 7, 'Ms', 0),
    (116, 'Dr', 7, 'Dr', 0);

INSERT INTO INVOICE_SEQUENCE (ID, CURRENT_SEQUENCE) VALUES
    (1, 1),
    (2, 1),
    (3, 1),
    (4, 1),
    (5, 1);

INSERT INTO Version (Version_Number) VALUES ('1.8');

INSERT INTO week_name (week_no, week_name) VALUES
    (1, 'Sunday'),
    (2, 'Monday'),
    (3, 'Tuesday'),
    (4, 'Wednesday'),
    (5, 'Thursday'),
    (6, 'Friday'),
    (7, 'Saturday');

-- Sample accountants, as the program's upgrade step adds them. Country holds the position of the
-- country in Country_List.
INSERT INTO ACCOUNTANT_DETAILS (ID, Name, Address1, Address2, Address3, Address4, Country, PostCode, MobileNumber, Telephone, FAX, Email, URL, Description, Accountant_Status, Logo, NameCountry, Flag) VALUES
    (1, 'Alpha Accounting Ltd', '1a', 'Example Street', 'Sampletown', 'Exampleshire', '', 'EX1 1AB', '', '000 0000 0001', '', 'info@alpha-accounting.example', 'http://www.alpha-accounting.example', 'Alpha Accounting Ltd is based in Sampletown, Exampleshire and provides complete accounting services to taxi and private hire drivers.', 0, '\Accountant_Logos\A-1.jpg', '', 0),
    (2, 'Beta Bookkeeping', 'Unit 2', 'Sample Road', 'Example Park', 'Sampleport', '74', 'EX2 2AB', '', '00000-000002', '0000 000 0002', 'info@beta-bookkeeping.example', '', 'Beta Bookkeeping is based in Guernsey and can provide accounting services to Guernsey, Jersey and UK clients. We specialise in Taxi & Private Hire Driver accounts.', 0, '\Accountant_Logos\A-2.jpg', 'Guernsey', 0),
    (3, 'Gamma Ledger', 'Sample Lodge', 'Example Hill', 'Sampleford', 'Exampleton,Sampleshire', '189', 'EX3 3AB', '', '00000 000003', '00000 000004', 'info@gamma-ledger.example', '', 'Tax Returns and annual accounts prepared by professional accountants who know the private hire/hackney trade inside out for a fixed fee of just £140.', 0, '\Accountant_Logos\A-3.jpg', 'United Kingdom', 0),
    (4, 'Omega Partners', '4 Sample Road', 'EXAMPLETOWN', '', '', '189', 'EX4 4AB', '', '000 00000005', '000 00000006', 'info@omega-partners.example', 'http://www.omega-partners.example', 'Omega Partners, Chartered Certified Accountants, are a firm providing accounting and auditing services to Small and Medium size businesses.', 0, '\Accountant_Logos\A-4.jpg', 'United Kingdom', 0);

-- Countries in alphabetical order; the program refers to a country by its position.
INSERT INTO Country_List (CountryId, CountryName) VALUES
    (1, 'Afghanistan'),
    (2, 'Albania'),
    (3, 'Algeria'),
    (4, 'Andorra'),
    (5, 'Angola'),
    (6, 'Antigua and Barbuda'),
    (7, 'Argentina'),
    (8, 'Armenia'),
    (9, 'Australia'),
    (10, 'Austria'),
    (11, 'Azerbaijan'),
    (12, 'Bahamas'),
    (13, 'Bahrain'),
    (14, 'Bangladesh'),
    (15, 'Barbados'),
    (16, 'Belarus'),
    (17, 'Belgium'),
    (18, 'Belize'),
    (19, 'Benin'),
    (20, 'Bermuda'),
    (21, 'Bhutan'),
    (22, 'Bolivia'),
    (23, 'Bosnia and Herzegovina'),
    (24, 'Botswana'),
    (25, 'Brazil'),
    (26, 'Brunei'),
    (27, 'Bulgaria'),
    (28, 'Burkina Faso'),
    (29, 'Burundi'),
    (30, 'Cambodia'),
    (31, 'Cameroon'),
    (32, 'Canada'),
    (33, 'Cape Verde'),
    (34, 'Central African Republic'),
    (35, 'Chad'),
    (36, 'Chile'),
    (37, 'China'),
    (38, 'Colombia'),
    (39, 'Comoros'),
    (40, 'Congo'),
    (41, 'Costa Rica'),
    (42, 'Croatia'),
    (43, 'Cuba'),
    (44, 'Cyprus'),
    (45, 'Czech Republic'),
    (46, 'Democratic Republic of the Congo'),
    (47, 'Denmark'),
    (48, 'Djibouti'),
    (49, 'Dominica'),
    (50, 'Dominican Republic'),
    (51, 'East Timor'),
    (52, 'Ecuador'),
    (53, 'Egypt'),
    (54, 'El Salvador'),
    (55, 'Equatorial Guinea'),
    (56, 'Eritrea'),
    (57, 'Estonia'),
    (58, 'Ethiopia'),
    (59, 'Falkland Islands'),
    (60, 'Faroe Islands'),
    (61, 'Fiji'),
    (62, 'Finland'),
    (63, 'France'),
    (64, 'Gabon'),
    (65, 'Gambia'),
    (66, 'Georgia'),
    (67, 'Germany'),
    (68, 'Ghana'),
    (69, 'Gibraltar'),
    (70, 'Greece'),
    (71, 'Greenland'),
    (72, 'Grenada'),
    (73, 'Guatemala'),
    (74, 'Guernsey'),
    (75, 'Guinea'),
    (76, 'Guinea-Bissau'),
    (77, 'Guyana'),
    (78, 'Haiti'),
    (79, 'Honduras'),
    (80, 'Hungary'),
    (81, 'Iceland'),
    (82, 'India'),
    (83, 'Indonesia'),
    (84, 'Iran'),
    (85, 'Iraq'),
    (86, 'Ireland'),
    (87, 'Isle of Man'),
    (88, 'Israel'),
    (89, 'Italy'),
    (90, 'Ivory Coast'),
    (91, 'Jamaica'),
    (92, 'Japan'),
    (93, 'Jersey'),
    (94, 'Jordan'),
    (95, 'Kazakhstan'),
    (96, 'Kenya'),
    (97, 'Kiribati'),
    (98, 'Kuwait'),
    (99, 'Kyrgyzstan'),
    (100, 'Laos'),
    (101, 'Latvia'),
    (102, 'Lebanon'),
    (103, 'Lesotho'),
    (104, 'Liberia'),
    (105, 'Libya'),
    (106, 'Liechtenstein'),
    (107, 'Lithuania'),
    (108, 'Luxembourg'),
    (109, 'Macedonia'),
    (110, 'Madagascar'),
    (111, 'Malawi'),
    (112, 'Malaysia'),
    (113, 'Maldives'),
    (114, 'Mali'),
    (115, 'Malta'),
    (116, 'Mauritania'),
    (117, 'Mauritius'),
    (118, 'Mexico'),
    (119, 'Moldova'),
    (120, 'Monaco'),
    (121, 'Mongolia'),
    (122, 'Montenegro'),
    (123, 'Morocco'),
    (124, 'Mozambique'),
    (125, 'Myanmar'),
    (126, 'Namibia'),
    (127, 'Nauru'),
    (128, 'Nepal'),
    (129, 'Netherlands'),
    (130, 'New Zealand'),
    (131, 'Nicaragua'),
    (132, 'Niger'),
    (133, 'Nigeria'),
    (134, 'North Korea'),
    (135, 'Norway'),
    (136, 'Oman'),
    (137, 'Pakistan'),
    (138, 'Panama'),
    (139, 'Papua New Guinea'),
    (140, 'Paraguay'),
    (141, 'Peru'),
    (142, 'Philippines'),
    (143, 'Poland'),
    (144, 'Portugal'),
    (145, 'Qatar'),
    (146, 'Romania'),
    (147, 'Russia'),
    (148, 'Rwanda'),
    (149, 'Saint Kitts and Nevis'),
    (150, 'Saint Lucia'),
    (151, 'Saint Vincent and the Grenadines'),
    (152, 'Samoa'),
    (153, 'San Marino'),
    (154, 'Sao Tome and Principe'),
    (155, 'Saudi Arabia'),
    (156, 'Senegal'),
    (157, 'Serbia'),
    (158, 'Seychelles'),
    (159, 'Sierra Leone'),
    (160, 'Singapore'),
    (161, 'Slovakia'),
    (162, 'Slovenia'),
    (163, 'Solomon Islands'),
    (164, 'Somalia'),
    (165, 'South Africa'),
    (166, 'South Korea'),
    (167, 'Spain'),
    (168, 'Sri Lanka'),
    (169, 'Sudan'),
    (170, 'Suriname'),
    (171, 'Swaziland'),
    (172, 'Sweden'),
    (173, 'Switzerland'),
    (174, 'Syria'),
    (175, 'Taiwan'),
    (176, 'Tajikistan'),
    (177, 'Tanzania'),
    (178, 'Thailand'),
    (179, 'Togo'),
    (180, 'Tonga'),
    (181, 'Trinidad and Tobago'),
    (182, 'Tunisia'),
    (183, 'Turkey'),
    (184, 'Turkmenistan'),
    (185, 'Tuvalu'),
    (186, 'Uganda'),
    (187, 'Ukraine'),
    (188, 'United Arab Emirates'),
    (189, 'United Kingdom'),
    (190, 'United States'),
    (191, 'Uruguay'),
    (192, 'Uzbekistan'),
    (193, 'Vanuatu'),
    (194, 'Vatican City'),
    (195, 'Venezuela'),
    (196, 'Vietnam'),
    (197, 'Virgin Islands'),
    (198, 'Western Sahara'),
    (199, 'Yemen'),
    (200, 'Zambia'),
    (201, 'Zimbabwe');
