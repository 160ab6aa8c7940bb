-- app_crdcom: cases, contacts, claimants, annuities, lookups and the audit trail (also reached
-- by the code under its older name BRILETEC).

CREATE TABLE ms_lookup (
  lookup_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  lookup_type VARCHAR(50) NOT NULL,
  lookup_value VARCHAR(100) NOT NULL,
  lookup_meaning VARCHAR(100) NOT NULL,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME
);

CREATE TABLE ms_login_history (
  login_history_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  user_id INT NOT NULL,
  login_time DATETIME NOT NULL,
  logout_time DATETIME NULL,
  address_list VARCHAR(500),
  version VARCHAR(50)
);

-- Core tables shared by the contact, claimant, case and report parts.

CREATE TABLE ms_contact (
  contact_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  fname VARCHAR(50),
  mname VARCHAR(50),
  lname VARCHAR(50),
  contact_type_id INT,
  company_name VARCHAR(100),
  address1 VARCHAR(200),
  apartment_no VARCHAR(50),
  city VARCHAR(100),
  state_id INT,
  zip INT NULL,
  country_id INT,
  date_of_birth DATE,
  sex VARCHAR(10),
  ssn VARCHAR(20),
  life_expectancy INT,
  access VARCHAR(10) NOT NULL DEFAULT 'PUBLIC',
  group_id INT,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_cases (
  case_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_number INT NOT NULL UNIQUE,
  case_name VARCHAR(100),
  long_name VARCHAR(255),
  formal_case_number VARCHAR(100),
  circuit_court_id INT,
  case_stage_id INT,
  case_type_id INT,
  case_source_id INT,
  priority_id INT,
  filing_date DATE NOT NULL,
  web_link VARCHAR(255),
  case_owner INT,
  odds DOUBLE NOT NULL DEFAULT 0,
  case_worth DOUBLE NOT NULL DEFAULT 0,
  structured_amount DOUBLE NOT NULL DEFAULT 0,
  expected_gross_revenue DOUBLE NOT NULL DEFAULT 0,
  global_settlement_amount DOUBLE NOT NULL DEFAULT 0,
  post_structured_amount DOUBLE NOT NULL DEFAULT 0,
  post_gross_revenue DOUBLE NOT NULL DEFAULT 0,
  anticipated_lock_in_date DATE,
  created_by INT,
  creation_date DATETIME NOT NULL,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_case_contact (
  case_contact_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  contact_id INT NOT NULL,
  primary_flag CHAR(1) NOT NULL DEFAULT 'N',
  case_role INT NULL,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_company_list (
  company_id INT NOT NULL PRIMARY KEY,
  company_name VARCHAR(100) NOT NULL
);

CREATE TABLE ms_notes (
  note_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  note_name VARCHAR(200),
  note_desc TEXT,
  case_id INT,
  contact_id INT,
  claimant_id INT,
  note_flag VARCHAR(20),
  note_type_id INT,
  submited_date DATE NULL,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

DELIMITER $$

CREATE PROCEDURE sp_get_lookup_all()
BEGIN
  SELECT lookup_id, lookup_type, lookup_value, lookup_meaning
  FROM ms_lookup ORDER BY lookup_type, lookup_id;
END$$

CREATE PROCEDURE sp_get_lookup_value_by_type(IN lookupType VARCHAR(50))
BEGIN
  SELECT lookup_id, lookup_type, lookup_value, lookup_meaning
  FROM ms_lookup WHERE lookup_type = lookupType ORDER BY lookup_id;
END$$

CREATE PROCEDURE sp_insert_lookup(IN lookupValue VARCHAR(100), IN lookupType VARCHAR(50), IN userId INT, IN lookupMeaning VARCHAR(100))
BEGIN
  INSERT INTO ms_lookup (lookup_type, lookup_value, lookup_meaning, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (lookupType, lookupValue, lookupMeaning, userId, NOW(), userId, NOW());
END$$

CREATE PROCEDURE sp_update_lookup(IN lookupId INT, IN lookupValue VARCHAR(100), IN lookupType VARCHAR(50), IN userId INT, IN lookupMeaning VARCHAR(100))
BEGIN
  UPDATE ms_lookup SET lookup_value = lookupValue, lookup_type = lookupType, lookup_meaning = lookupMeaning,
    last_updated_by = userId, last_update_date = NOW()
  WHERE lookup_id = lookupId;
END$$

CREATE PROCEDURE sp_delete_lookup(IN lookupId INT, IN userId INT)
BEGIN
  DELETE FROM ms_lookup WHERE lookup_id = lookupId;
END$$

CREATE PROCEDURE sp_insert_login_history(IN userId INT, IN loginTime DATETIME, IN addressList VARCHAR(500), IN version VARCHAR(50))
BEGIN
  INSERT INTO ms_login_history (user_id, login_time, address_list, version) VALUES (userId, loginTime, addressList, version);
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE sp_insert_logout_time(IN loginHistoryId INT, IN logoutTime DATETIME)
BEGIN
  UPDATE ms_login_history SET logout_time = logoutTime WHERE login_history_id = loginHistoryId;
END$$

DELIMITER ;

INSERT INTO ms_lookup (lookup_type, lookup_value, lookup_meaning) VALUES
  ('STAGE', 'Prospect', 'Prospect'),
  ('STAGE', 'Negotiation', 'Negotiation'),
  ('STAGE', 'Locked-In', 'Locked in'),
  ('STAGE', 'Funded', 'Funded'),
  ('STAGE', 'Case-Lost', 'Lost'),
  ('SOURCES', 'Referral', 'Referral'),
  ('SOURCES', 'Attorney', 'Attorney'),
  ('SOURCES', 'Web', 'Web'),
  ('STATUS', 'Open', 'Open'),
  ('STATUS', 'Pending', 'Pending'),
  ('STATUS', 'Closed', 'Closed'),
  ('CASE_TYPE', 'Structured Settlement', 'Structured settlement'),
  ('CASE_TYPE', 'LOP', 'Letter of protection'),
  ('CASE_TYPE', 'Workers Comp', 'Workers compensation'),
  ('CASE_PRIORITY', 'High', 'High'),
  ('CASE_PRIORITY', 'Medium', 'Medium'),
  ('CASE_PRIORITY', 'Low', 'Low'),
  ('CASE_ROLE', 'Plaintiff Attorney', 'Plaintiff attorney'),
  ('CASE_ROLE', 'Defense Attorney', 'Defense attorney'),
  ('CASE_ROLE', 'Case-Adjuster', 'Adjuster'),
  ('CASE_ROLE', 'Claimant', 'Claimant'),
  ('ANNUITY_TYPE', 'Life', 'L'),
  ('ANNUITY_TYPE', 'Period Certain', 'C'),
  ('ANNUITY_TYPE', 'Lump Sum', 'G'),
  ('ANNUITY_TYPE', 'Life Only', 'O'),
  ('ANNUITY_TYPE', 'Joint Life', 'J'),
  ('ANNUITY_TYPE', 'Assignment Fee', 'A'),
  ('ANNUITY_TYPE', 'Temp Life', 'T');

INSERT INTO ms_lookup (lookup_type, lookup_value, lookup_meaning) VALUES
  ('CONTACT_TYPE', 'Structure Broker', 'Broker'),
  ('CONTACT_TYPE', 'Attorney', 'Attorney'),
  ('CONTACT_TYPE', 'Adjuster', 'Adjuster'),
  ('CONTACT_TYPE', 'Claimant', 'Claimant'),
  ('CONTACT_TYPE', 'Assistant', 'Assistant');

INSERT INTO ms_company_list (company_id, company_name) VALUES
  (1, 'Allied Life'), (2, 'Beacon Mutual'), (3, 'Cornerstone Annuity'), (4, 'Delta Assurance');

-- ==== case dialogs: co-brokers, broker notes, case-data insurance, admit details, document lists (issue 6) ====

CREATE TABLE ms_case_co_broker (
  co_broker_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  contact_id INT NOT NULL,
  broker_percentage INT NOT NULL,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_case_data_company (
  case_company_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  insured VARCHAR(200) NOT NULL,
  insurance_company VARCHAR(200) NOT NULL,
  insurance_amount INT NOT NULL,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_admit_details (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  admit_desc VARCHAR(500) NOT NULL,
  admit_date DATE,
  discharge_date DATE,
  days INT NOT NULL DEFAULT 0,
  daily_rates INT NOT NULL DEFAULT 0,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

-- Categories of case documents; the ids are the DRAFT_DOCUMENT and FINAL_DOCUMENT settings.
CREATE TABLE ms_document_category (
  lookup_id INT NOT NULL PRIMARY KEY,
  lookup_value VARCHAR(50) NOT NULL
);

DELIMITER $$

CREATE PROCEDURE sp_get_cobroker_details_by_case(IN caseId INT)
BEGIN
  SELECT b.co_broker_id, b.contact_id, CONCAT_WS(' ', c.fname, c.lname) AS broker_name, b.broker_percentage
  FROM ms_case_co_broker b LEFT JOIN ms_contact c ON c.contact_id = b.contact_id
  WHERE b.case_id = caseId AND b.end_date IS NULL ORDER BY b.co_broker_id;
END$$

CREATE PROCEDURE sp_insert_case_co_broker(IN caseId INT, IN userId INT, IN brokerPercent INT, IN contactId INT)
BEGIN
  INSERT INTO ms_case_co_broker (case_id, contact_id, broker_percentage, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (caseId, contactId, brokerPercent, userId, NOW(), userId, NOW());
END$$

CREATE PROCEDURE sp_update_case_co_broker(IN caseId INT, IN userId INT, IN brokerPercent INT, IN contactId INT, IN coBrokerId INT)
BEGIN
  UPDATE ms_case_co_broker SET contact_id = contactId, broker_percentage = brokerPercent,
    last_updated_by = userId, last_update_date = NOW()
  WHERE co_broker_id = coBrokerId AND case_id = caseId AND end_date IS NULL;
END$$

CREATE PROCEDURE sp_delete_co_broker(IN caseId INT, IN userId INT, IN coBrokerId INT)
BEGIN
  UPDATE ms_case_co_broker SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
  WHERE co_broker_id = coBrokerId AND case_id = caseId AND end_date IS NULL;
END$$

-- Broker notes are ms_notes rows with note_flag 'BROKER': contact_id is the broker and
-- claimant_id the annuitant the rated-age tab shows.
CREATE PROCEDURE sp_get_notes_for_annuitant(IN caseId INT, IN annuitantId INT)
BEGIN
  SELECT n.note_id, n.contact_id AS broker_id, CONCAT_WS(' ', c.fname, c.lname) AS broker_name,
    n.submited_date, n.note_desc, n.claimant_id
  FROM ms_notes n LEFT JOIN ms_contact c ON c.contact_id = n.contact_id
  WHERE n.case_id = caseId AND n.claimant_id = annuitantId AND n.note_flag = 'BROKER' AND n.end_date IS NULL
  ORDER BY n.note_id;
END$$

CREATE PROCEDURE sp_insert_note_boker(IN noteName VARCHAR(200), IN noteDesc TEXT, IN caseId INT, IN submitedDate DATE,
  IN userId INT, IN contactId INT, IN annuitantId INT)
BEGIN
  INSERT INTO ms_notes (note_name, note_desc, case_id, contact_id, claimant_id, note_flag, submited_date,
    created_by, creation_date, last_updated_by, last_update_date)
  VALUES (noteName, noteDesc, caseId, contactId, annuitantId, 'BROKER', submitedDate, userId, NOW(), userId, NOW());
END$$

CREATE PROCEDURE sp_update_note_broker(IN noteName VARCHAR(200), IN noteDesc TEXT, IN submitedDate DATE, IN userId INT, IN noteId INT)
BEGIN
  UPDATE ms_notes SET note_name = noteName, note_desc = noteDesc, submited_date = submitedDate,
    last_updated_by = userId, last_update_date = NOW()
  WHERE note_id = noteId AND note_flag = 'BROKER' AND end_date IS NULL;
END$$

CREATE PROCEDURE sp_delete_broker_note(IN userId INT, IN noteId INT)
BEGIN
  UPDATE ms_notes SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
  WHERE note_id = noteId AND note_flag = 'BROKER' AND end_date IS NULL;
END$$

CREATE PROCEDURE sp_get_case_data_insurance_by_case(IN caseId INT)
BEGIN
  SELECT case_company_id, insured, insurance_company, insurance_amount
  FROM ms_case_data_company WHERE case_id = caseId AND end_date IS NULL ORDER BY case_company_id;
END$$

CREATE PROCEDURE sp_get_case_data_insurance_by_id(IN caseCompanyId INT)
BEGIN
  SELECT case_company_id, case_id, insured, insurance_company, insurance_amount
  FROM ms_case_data_company WHERE case_company_id = caseCompanyId AND end_date IS NULL;
END$$

CREATE PROCEDURE sp_insert_case_data_company(IN caseId INT, IN insured VARCHAR(200), IN insuredCompany VARCHAR(200),
  IN insuranceAmount INT, IN userId INT)
BEGIN
  INSERT INTO ms_case_data_company (case_id, insured, insurance_company, insurance_amount, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (caseId, insured, insuredCompany, insuranceAmount, userId, NOW(), userId, NOW());
END$$

CREATE PROCEDURE sp_update_case_data_company(IN caseId INT, IN caseCompanyId INT, IN insured VARCHAR(200),
  IN insuranceCompany VARCHAR(200), IN insuranceAmount INT, IN userId INT)
BEGIN
  UPDATE ms_case_data_company t SET t.insured = insured, t.insurance_company = insuranceCompany, t.insurance_amount = insuranceAmount,
    t.last_updated_by = userId, t.last_update_date = NOW()
  WHERE t.case_company_id = caseCompanyId AND t.case_id = caseId AND t.end_date IS NULL;
END$$

CREATE PROCEDURE sp_delete_case_data_company(IN caseId INT, IN caseCompanyId INT, IN userId INT)
BEGIN
  UPDATE ms_case_data_company SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
  WHERE case_company_id = caseCompanyId AND case_id = caseId AND end_date IS NULL;
END$$

CREATE PROCEDURE sp_get_ms_admit_details_by_case_id(IN caseId INT)
BEGIN
  SELECT id, admit_desc, admit_date, discharge_date, days, daily_rates
  FROM ms_admit_details WHERE case_id = caseId AND end_date IS NULL ORDER BY id;
END$$

CREATE PROCEDURE sp_get_ms_admit_details_by_admit_id(IN admitId INT)
BEGIN
  SELECT id, case_id, admit_desc, admit_date, discharge_date, days, daily_rates
  FROM ms_admit_details WHERE id = admitId AND end_date IS NULL;
END$$

CREATE FUNCTION fun_get_admit_total_by_case_id(caseId INT) RETURNS INT READS SQL DATA
BEGIN
  RETURN (SELECT COALESCE(SUM(days * daily_rates), 0) FROM ms_admit_details WHERE case_id = caseId AND end_date IS NULL);
END$$

CREATE PROCEDURE sp_insert_ms_admit_details(IN admitDesc VARCHAR(500), IN days INT, IN caseId INT, IN admitDate DATE,
  IN dischargeDate DATE, IN userId INT, IN dailyRates INT)
BEGIN
  INSERT INTO ms_admit_details (case_id, admit_desc, admit_date, discharge_date, days, daily_rates, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (caseId, admitDesc, admitDate, dischargeDate, days, dailyRates, userId, NOW(), userId, NOW());
END$$

CREATE PROCEDURE sp_update_ms_admit_details(IN admitDesc VARCHAR(500), IN days INT, IN admitId INT, IN admitDate DATE,
  IN dischargeDate DATE, IN userId INT, IN dailyRates INT)
BEGIN
  UPDATE ms_admit_details t SET t.admit_desc = admitDesc, t.admit_date = admitDate, t.discharge_date = dischargeDate,
    t.days = days, t.daily_rates = dailyRates, t.last_updated_by = userId, t.last_update_date = NOW()
  WHERE t.id = admitId AND t.end_date IS NULL;
END$$

CREATE PROCEDURE sp_delete_ms_admit_details(IN userId INT, IN admitId INT)
BEGIN
  UPDATE ms_admit_details SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
  WHERE id = admitId AND end_date IS NULL;
END$$

CREATE PROCEDURE sp_get_document_category_list()
BEGIN
  SELECT lookup_id, lookup_value FROM ms_document_category ORDER BY lookup_id;
END$$

-- Closing-document types are lookup rows of type DOCUMENT_TYPE.
CREATE PROCEDURE sp_get_document_type_list()
BEGIN
  SELECT lookup_id, lookup_value FROM ms_lookup WHERE lookup_type = 'DOCUMENT_TYPE' ORDER BY lookup_id;
END$$

DELIMITER ;

INSERT INTO ms_document_category (lookup_id, lookup_value) VALUES (1, 'DRAFT'), (2, 'FINAL');

INSERT INTO ms_lookup (lookup_type, lookup_value, lookup_meaning) VALUES
  ('DOCUMENT_TYPE', 'Settlement Agreement', 'Closing document'),
  ('DOCUMENT_TYPE', 'Release', 'Closing document'),
  ('DOCUMENT_TYPE', 'Qualified Assignment', 'Closing document'),
  ('DOCUMENT_TYPE', 'Court Order', 'Closing document'),
  ('DOCUMENT_TYPE', 'Beneficiary Designation Form', 'Closing document'),
  ('DOCUMENT_TYPE', 'Copy of Birth Certificate or Proof of Birth', 'Closing document');
