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
