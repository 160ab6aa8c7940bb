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

-- ==== Claimants and annuities (issue 5) ====
-- Claimants (annuitants), their payees and beneficiaries are contacts with one ms_annuitant row
-- each on the case; payees and beneficiaries point at their annuitant's contact. An annuity is
-- one header, one annuitant and one details row. ms_contact_point and ms_case_financial_company
-- are shared with the contact window and the case window: created here only if still missing.

CREATE TABLE IF NOT EXISTS ms_contact_point (
  contact_point_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  contact_id INT NOT NULL,
  contact_point_type_id INT NOT NULL,
  email_address VARCHAR(100),
  area_code VARCHAR(50),
  telephone_number VARCHAR(50),
  set_primary CHAR(1) NOT NULL DEFAULT 'N',
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME
);

CREATE TABLE IF NOT EXISTS ms_case_financial_company (
  case_financial_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT,
  company_id INT,
  premium_reviceived_date DATE,
  commission_received_date DATE,
  policy_due_date DATE,
  policy_received_id INT,
  annuity_funding_date DATE,
  commission_paid DOUBLE,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_annuitant (
  annuitant_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  contact_id INT NOT NULL,
  contact_type_id INT NOT NULL,
  annuitant_contact_id INT NULL,
  primary_contingent_percentage INT NOT NULL DEFAULT 0,
  relationship_to_annuitant_id INT,
  other_relationship VARCHAR(100),
  primary_or_contingent_id INT,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_annuity_header (
  annuity_header_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_annuity_annuitant (
  annuitant_sno INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  annuity_header_id INT NOT NULL,
  contact_id INT NOT NULL,
  joint_annuitant_id INT NULL,
  company_id INT NOT NULL,
  funding_date DATE,
  lock_in_date DATE,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

CREATE TABLE ms_annuity_details (
  annuity_details_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  annuity_header_id INT NOT NULL,
  annuity_type VARCHAR(30) NOT NULL,
  payment_mode VARCHAR(20) NOT NULL DEFAULT '',
  first_pay_date DATE NULL,
  end_pay_date DATE,
  pay_years INT NOT NULL DEFAULT 0,
  pay_months INT NOT NULL DEFAULT 0,
  incr DOUBLE NOT NULL DEFAULT 0,
  premium DOUBLE NOT NULL DEFAULT 0,
  benefit_amount DOUBLE NOT NULL DEFAULT 0,
  guaranteed_amount DOUBLE NOT NULL DEFAULT 0,
  expected_amount DOUBLE NOT NULL DEFAULT 0,
  description TEXT,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME
);

DELIMITER $$

CREATE FUNCTION fun_annuitant_lookup_id(lookupType VARCHAR(50), lookupValue VARCHAR(100)) RETURNS INT
READS SQL DATA
BEGIN
  RETURN (SELECT MIN(lookup_id) FROM ms_lookup WHERE lookup_type = lookupType AND lookup_value = lookupValue);
END$$

-- Adds, changes or (empty value) removes one contact point of a contact; used by the annuitant and
-- beneficiary procedures for the telephone, mobile and email boxes.
CREATE PROCEDURE sp_save_annuitant_contact_point(IN contactId INT, IN pointId INT, IN pointType VARCHAR(20), IN pointValue VARCHAR(100), IN userId INT)
BEGIN
  IF pointId > 0 AND IFNULL(pointValue, '') = '' THEN
    DELETE FROM ms_contact_point WHERE contact_point_id = pointId AND contact_id = contactId;
  ELSEIF pointId > 0 THEN
    UPDATE ms_contact_point SET email_address = IF(pointType = 'Email', pointValue, NULL),
      telephone_number = IF(pointType = 'Email', NULL, pointValue), last_updated_by = userId, last_update_date = NOW()
    WHERE contact_point_id = pointId AND contact_id = contactId;
  ELSEIF IFNULL(pointValue, '') <> '' THEN
    INSERT INTO ms_contact_point (contact_id, contact_point_type_id, email_address, telephone_number, set_primary, created_by, creation_date, last_updated_by, last_update_date)
    VALUES (contactId, fun_annuitant_lookup_id('CONTACT_POINT_TYPE', pointType), IF(pointType = 'Email', pointValue, NULL),
      IF(pointType = 'Email', NULL, pointValue), 'Y', userId, NOW(), userId, NOW());
  END IF;
END$$

CREATE FUNCTION fun_annuitant_contact_point_id(contactId INT, pointType VARCHAR(20)) RETURNS INT
READS SQL DATA
BEGIN
  RETURN IFNULL((SELECT MAX(contact_point_id) FROM ms_contact_point
    WHERE contact_id = contactId AND contact_point_type_id = fun_annuitant_lookup_id('CONTACT_POINT_TYPE', pointType)), 0);
END$$

CREATE PROCEDURE sp_check_annuitant_for_case(IN caseId INT, IN firstName VARCHAR(50), IN middleName VARCHAR(50), IN lastName VARCHAR(50))
BEGIN
  SELECT COUNT(*) FROM ms_annuitant a JOIN ms_contact c ON c.contact_id = a.contact_id
  WHERE a.case_id = caseId AND a.annuitant_contact_id IS NULL AND a.end_date IS NULL
    AND c.fname = firstName AND IFNULL(c.mname, '') = IFNULL(middleName, '') AND c.lname = lastName;
END$$

CREATE PROCEDURE sp_get_annuitant_by_case_id(IN caseId INT)
BEGIN
  SELECT a.annuitant_id, c.contact_id, CONCAT_WS(' ', c.fname, NULLIF(c.mname, ''), c.lname) AS name, c.ssn,
    c.date_of_birth, c.sex, c.address1, c.city
  FROM ms_annuitant a JOIN ms_contact c ON c.contact_id = a.contact_id
  WHERE a.case_id = caseId AND a.annuitant_contact_id IS NULL AND a.end_date IS NULL
  ORDER BY a.annuitant_id;
END$$

CREATE PROCEDURE sp_get_annuitant_by_case_id_header(IN caseId INT)
BEGIN
  SELECT a.annuitant_id, c.contact_id, CONCAT_WS(' ', c.fname, NULLIF(c.mname, ''), c.lname) AS name, c.ssn,
    c.date_of_birth, c.sex, c.address1, c.city
  FROM ms_annuitant a JOIN ms_contact c ON c.contact_id = a.contact_id
  WHERE a.case_id = caseId AND a.annuitant_contact_id IS NULL AND a.end_date IS NULL
  ORDER BY a.annuitant_id LIMIT 1;
END$$

CREATE PROCEDURE sp_get_annuitant_list_by_case_id(IN caseId INT)
BEGIN
  SELECT c.contact_id, CONCAT_WS(' ', c.fname, NULLIF(c.mname, ''), c.lname) AS Name, c.date_of_birth, c.sex,
    a.annuitant_id, c.life_expectancy
  FROM ms_annuitant a JOIN ms_contact c ON c.contact_id = a.contact_id
  WHERE a.case_id = caseId AND a.annuitant_contact_id IS NULL AND a.end_date IS NULL
  ORDER BY a.annuitant_id;
END$$

CREATE PROCEDURE sp_get_claimant_details_by_id(IN caseId INT, IN contactId INT, IN annuitantId INT)
BEGIN
  SELECT c.contact_id, c.fname, c.mname, c.lname, c.address1, c.apartment_no, c.city, c.state_id, c.zip, c.country_id,
    c.date_of_birth, c.sex, c.ssn,
    fun_annuitant_contact_point_id(c.contact_id, 'Telephone') AS telephoneId,
    fun_annuitant_contact_point_id(c.contact_id, 'Cell') AS mobileId,
    fun_annuitant_contact_point_id(c.contact_id, 'Email') AS emailId,
    (SELECT telephone_number FROM ms_contact_point WHERE contact_point_id = fun_annuitant_contact_point_id(c.contact_id, 'Telephone')) AS telephone,
    (SELECT telephone_number FROM ms_contact_point WHERE contact_point_id = fun_annuitant_contact_point_id(c.contact_id, 'Cell')) AS mobile,
    (SELECT email_address FROM ms_contact_point WHERE contact_point_id = fun_annuitant_contact_point_id(c.contact_id, 'Email')) AS email
  FROM ms_annuitant a JOIN ms_contact c ON c.contact_id = a.contact_id
  WHERE a.case_id = caseId AND a.contact_id = contactId AND a.annuitant_id = annuitantId AND a.end_date IS NULL;
END$$

CREATE PROCEDURE sp_get_payee_details_by_id(IN caseId INT, IN contactId INT)
BEGIN
  SELECT c.contact_id, c.fname, c.mname, c.lname, c.address1, c.apartment_no, c.city, c.state_id, c.zip
  FROM ms_annuitant a JOIN ms_contact c ON c.contact_id = a.contact_id
  WHERE a.case_id = caseId AND a.annuitant_contact_id = contactId AND a.end_date IS NULL
    AND a.contact_type_id = fun_annuitant_lookup_id('CONTACT_TYPE', 'Payee');
END$$

CREATE PROCEDURE sp_insert_contact_annuitant(IN caseId INT, IN pfname VARCHAR(50), IN pmname VARCHAR(50), IN plname VARCHAR(50),
  IN paddress1 VARCHAR(200), IN pcity VARCHAR(100), IN pzip INT, IN pstate_id INT, IN papartment_no VARCHAR(50),
  IN pdate_of_birth DATE, IN userId INT, IN psex VARCHAR(10), IN telephone VARCHAR(30), IN mobile VARCHAR(30),
  IN email VARCHAR(100), IN SSNum VARCHAR(20), IN countryId INT)
BEGIN
  DECLARE newContactId INT;
  INSERT INTO ms_contact (fname, mname, lname, contact_type_id, address1, apartment_no, city, state_id, zip, country_id,
    date_of_birth, sex, ssn, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (pfname, pmname, plname, fun_annuitant_lookup_id('CONTACT_TYPE', 'Claimant'), paddress1, papartment_no, pcity, pstate_id, pzip, countryId,
    pdate_of_birth, psex, SSNum, userId, NOW(), userId, NOW());
  SET newContactId = LAST_INSERT_ID();
  CALL sp_save_annuitant_contact_point(newContactId, 0, 'Telephone', telephone, userId);
  CALL sp_save_annuitant_contact_point(newContactId, 0, 'Cell', mobile, userId);
  CALL sp_save_annuitant_contact_point(newContactId, 0, 'Email', email, userId);
  INSERT INTO ms_annuitant (case_id, contact_id, contact_type_id, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (caseId, newContactId, fun_annuitant_lookup_id('CONTACT_TYPE', 'Claimant'), userId, NOW(), userId, NOW());
  SELECT newContactId;
END$$

CREATE PROCEDURE sp_update_contact_annuitant(IN caseId INT, IN pfname VARCHAR(50), IN pmname VARCHAR(50), IN plname VARCHAR(50),
  IN paddress1 VARCHAR(200), IN pcity VARCHAR(100), IN pzip INT, IN pstate_id INT, IN papartment_no VARCHAR(50),
  IN pdate_of_birth DATE, IN userId INT, IN psex VARCHAR(10), IN telephone VARCHAR(30), IN telephoneId INT,
  IN mobile VARCHAR(30), IN mobileId INT, IN email VARCHAR(100), IN emailId INT, IN SSNum VARCHAR(20), IN countryId INT, IN contactId INT)
BEGIN
  CALL sp_save_annuitant_contact_point(contactId, telephoneId, 'Telephone', telephone, userId);
  CALL sp_save_annuitant_contact_point(contactId, mobileId, 'Cell', mobile, userId);
  CALL sp_save_annuitant_contact_point(contactId, emailId, 'Email', email, userId);
  UPDATE ms_contact SET fname = pfname, mname = pmname, lname = plname, address1 = paddress1, apartment_no = papartment_no,
    city = pcity, state_id = pstate_id, zip = pzip, country_id = countryId, date_of_birth = pdate_of_birth, sex = psex,
    ssn = SSNum, last_updated_by = userId, last_update_date = NOW()
  WHERE contact_id = contactId
    AND EXISTS (SELECT 1 FROM ms_annuitant a WHERE a.case_id = caseId AND a.contact_id = contactId AND a.end_date IS NULL);
END$$

CREATE PROCEDURE sp_insert_contact_payee(IN caseId INT, IN pfname VARCHAR(50), IN pmname VARCHAR(50), IN plname VARCHAR(50),
  IN paddress1 VARCHAR(200), IN pcity VARCHAR(100), IN pzip INT, IN pstate_id INT, IN papartment_no VARCHAR(50),
  IN annuitantContactId INT, IN userId INT)
BEGIN
  INSERT INTO ms_contact (fname, mname, lname, contact_type_id, address1, apartment_no, city, state_id, zip,
    created_by, creation_date, last_updated_by, last_update_date)
  VALUES (pfname, pmname, plname, fun_annuitant_lookup_id('CONTACT_TYPE', 'Payee'), paddress1, papartment_no, pcity, pstate_id, pzip,
    userId, NOW(), userId, NOW());
  INSERT INTO ms_annuitant (case_id, contact_id, contact_type_id, annuitant_contact_id, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (caseId, LAST_INSERT_ID(), fun_annuitant_lookup_id('CONTACT_TYPE', 'Payee'), annuitantContactId, userId, NOW(), userId, NOW());
END$$

CREATE PROCEDURE sp_update_contact_payee(IN pfname VARCHAR(50), IN pmname VARCHAR(50), IN plname VARCHAR(50),
  IN paddress1 VARCHAR(200), IN pcity VARCHAR(100), IN pzip INT, IN pstate_id INT, IN papartment_no VARCHAR(50),
  IN annuitantContactId INT, IN userId INT)
BEGIN
  UPDATE ms_contact SET fname = pfname, mname = pmname, lname = plname, address1 = paddress1, apartment_no = papartment_no,
    city = pcity, state_id = pstate_id, zip = pzip, last_updated_by = userId, last_update_date = NOW()
  WHERE contact_id = (SELECT MAX(a.contact_id) FROM ms_annuitant a WHERE a.annuitant_contact_id = annuitantContactId
    AND a.end_date IS NULL AND a.contact_type_id = fun_annuitant_lookup_id('CONTACT_TYPE', 'Payee'));
END$$

CREATE PROCEDURE sp_insert_contact_beneficiary(IN caseId INT, IN pfname VARCHAR(50), IN pmname VARCHAR(50), IN plname VARCHAR(50),
  IN paddress1 VARCHAR(200), IN pcity VARCHAR(100), IN pzip INT, IN pstate_id INT, IN papartment_no VARCHAR(50), IN userId INT,
  IN telephone VARCHAR(30), IN mobile VARCHAR(30), IN beneficiaryTypeId INT, IN SSNum VARCHAR(20), IN annuitantContactId INT,
  IN primaryContingentPercentage INT, IN relationshipToAnnuitantId INT, IN otherRelationShip VARCHAR(100), IN primaryORContigentId INT)
BEGIN
  DECLARE newContactId INT;
  INSERT INTO ms_contact (fname, mname, lname, contact_type_id, address1, apartment_no, city, state_id, zip, ssn,
    created_by, creation_date, last_updated_by, last_update_date)
  VALUES (pfname, pmname, plname, beneficiaryTypeId, paddress1, papartment_no, pcity, pstate_id, pzip, SSNum,
    userId, NOW(), userId, NOW());
  SET newContactId = LAST_INSERT_ID();
  CALL sp_save_annuitant_contact_point(newContactId, 0, 'Telephone', telephone, userId);
  CALL sp_save_annuitant_contact_point(newContactId, 0, 'Cell', mobile, userId);
  INSERT INTO ms_annuitant (case_id, contact_id, contact_type_id, annuitant_contact_id, primary_contingent_percentage,
    relationship_to_annuitant_id, other_relationship, primary_or_contingent_id, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (caseId, newContactId, beneficiaryTypeId, annuitantContactId, primaryContingentPercentage,
    relationshipToAnnuitantId, otherRelationShip, primaryORContigentId, userId, NOW(), userId, NOW());
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE sp_get_contact_beneficiary_list(IN caseId INT, IN annuitantContactId INT)
BEGIN
  SELECT a.annuitant_id, CONCAT_WS(' ', c.fname, NULLIF(c.mname, ''), c.lname) AS Name, c.fname, c.city, c.ssn,
    a.primary_contingent_percentage, COALESCE(NULLIF(a.other_relationship, ''), r.lookup_value) AS relationshipType,
    c.contact_id, a.contact_type_id
  FROM ms_annuitant a JOIN ms_contact c ON c.contact_id = a.contact_id
    LEFT JOIN ms_lookup r ON r.lookup_id = a.relationship_to_annuitant_id
  WHERE a.case_id = caseId AND a.annuitant_contact_id = annuitantContactId AND a.end_date IS NULL
    AND a.contact_type_id <> IFNULL(fun_annuitant_lookup_id('CONTACT_TYPE', 'Payee'), 0)
  ORDER BY a.annuitant_id;
END$$

CREATE PROCEDURE sp_get_claimant_beneficiary_details(IN caseId INT, IN annuitantId INT, IN contactId INT)
BEGIN
  SELECT c.contact_id, c.fname, c.mname, c.lname, c.address1, c.apartment_no, c.city, c.state_id, c.zip, c.ssn,
    a.contact_type_id, a.primary_contingent_percentage, a.relationship_to_annuitant_id, a.other_relationship,
    a.primary_or_contingent_id,
    fun_annuitant_contact_point_id(c.contact_id, 'Telephone') AS telephoneId,
    fun_annuitant_contact_point_id(c.contact_id, 'Cell') AS mobileId,
    (SELECT telephone_number FROM ms_contact_point WHERE contact_point_id = fun_annuitant_contact_point_id(c.contact_id, 'Telephone')) AS telephone,
    (SELECT telephone_number FROM ms_contact_point WHERE contact_point_id = fun_annuitant_contact_point_id(c.contact_id, 'Cell')) AS mobile
  FROM ms_annuitant a JOIN ms_contact c ON c.contact_id = a.contact_id
  WHERE a.case_id = caseId AND a.annuitant_id = annuitantId AND a.contact_id = contactId AND a.end_date IS NULL;
END$$

CREATE PROCEDURE sp_update_contact_beneficiary(IN caseId INT, IN pfname VARCHAR(50), IN pmname VARCHAR(50), IN plname VARCHAR(50),
  IN paddress1 VARCHAR(200), IN pcity VARCHAR(100), IN pzip INT, IN pstate_id INT, IN papartment_no VARCHAR(50), IN userId INT,
  IN telephone VARCHAR(30), IN telephoneId INT, IN mobile VARCHAR(30), IN mobileId INT, IN beneficiaryTypeId INT,
  IN SSNum VARCHAR(20), IN contactId INT, IN primaryContingentPercentage INT, IN relationshipToAnnuitantId INT,
  IN otherRelationShip VARCHAR(100), IN primaryORContigentId INT)
BEGIN
  CALL sp_save_annuitant_contact_point(contactId, telephoneId, 'Telephone', telephone, userId);
  CALL sp_save_annuitant_contact_point(contactId, mobileId, 'Cell', mobile, userId);
  UPDATE ms_contact SET fname = pfname, mname = pmname, lname = plname, address1 = paddress1, apartment_no = papartment_no,
    city = pcity, state_id = pstate_id, zip = pzip, ssn = SSNum, last_updated_by = userId, last_update_date = NOW()
  WHERE contact_id = contactId;
  UPDATE ms_annuitant SET contact_type_id = beneficiaryTypeId, primary_contingent_percentage = primaryContingentPercentage,
    relationship_to_annuitant_id = relationshipToAnnuitantId, other_relationship = otherRelationShip,
    primary_or_contingent_id = primaryORContigentId, last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND contact_id = contactId AND annuitant_contact_id IS NOT NULL AND end_date IS NULL;
END$$

CREATE PROCEDURE sp_delete_beneficiary(IN caseId INT, IN contactTypeId INT, IN userId INT, IN contactId INT)
BEGIN
  UPDATE ms_annuitant SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND contact_id = contactId AND contact_type_id = contactTypeId AND end_date IS NULL;
END$$

CREATE PROCEDURE sp_get_life_company_list()
BEGIN
  SELECT company_name, company_id FROM ms_company_list ORDER BY company_name;
END$$

CREATE PROCEDURE sp_get_annuity_list_by_case_id(IN caseId INT)
BEGIN
  SELECT CONCAT_WS(' ', c.fname, NULLIF(c.mname, ''), c.lname) AS contactName, d.annuity_type, d.benefit_amount, d.payment_mode,
    d.first_pay_date, d.pay_years, d.pay_months, d.end_pay_date, d.incr, d.premium, d.guaranteed_amount, d.expected_amount,
    cm.company_name, d.annuity_details_id, a.joint_annuitant_id, a.company_id, a.funding_date, a.annuitant_sno, a.lock_in_date,
    a.contact_id, CONCAT_WS(' ', j.fname, NULLIF(j.mname, ''), j.lname) AS jointAnnuitantName, h.annuity_header_id
  FROM ms_annuity_header h
    JOIN ms_annuity_annuitant a ON a.annuity_header_id = h.annuity_header_id
    JOIN ms_annuity_details d ON d.annuity_header_id = h.annuity_header_id
    JOIN ms_contact c ON c.contact_id = a.contact_id
    LEFT JOIN ms_contact j ON j.contact_id = a.joint_annuitant_id
    LEFT JOIN ms_company_list cm ON cm.company_id = a.company_id
  WHERE h.case_id = caseId AND h.end_date IS NULL AND a.end_date IS NULL
  ORDER BY h.annuity_header_id;
END$$

CREATE PROCEDURE sp_get_annyity_list_by_claimant_id(IN caseId INT, IN claimantId INT)
BEGIN
  SELECT h.annuity_header_id, d.annuity_details_id, CONCAT_WS(' ', c.fname, NULLIF(c.mname, ''), c.lname) AS name,
    c.date_of_birth, cm.company_name, d.annuity_type, d.benefit_amount, d.payment_mode, d.premium,
    d.guaranteed_amount, d.expected_amount, d.description
  FROM ms_annuity_header h
    JOIN ms_annuity_annuitant a ON a.annuity_header_id = h.annuity_header_id
    JOIN ms_annuity_details d ON d.annuity_header_id = h.annuity_header_id
    JOIN ms_contact c ON c.contact_id = a.contact_id
    LEFT JOIN ms_company_list cm ON cm.company_id = a.company_id
  WHERE h.case_id = caseId AND a.contact_id = claimantId AND h.end_date IS NULL AND a.end_date IS NULL
  ORDER BY h.annuity_header_id;
END$$

-- One financial row per life company that the case's active annuities use; rows of companies no
-- longer used are ended.
CREATE PROCEDURE sp_update_case_financial_company(IN userId INT, IN caseId INT)
BEGIN
  INSERT INTO ms_case_financial_company (case_id, company_id, annuity_funding_date, created_by, creation_date, last_updated_by, last_update_date)
  SELECT caseId, a.company_id, MAX(a.funding_date), userId, NOW(), userId, NOW()
  FROM ms_annuity_header h JOIN ms_annuity_annuitant a ON a.annuity_header_id = h.annuity_header_id
  WHERE h.case_id = caseId AND h.end_date IS NULL AND a.end_date IS NULL
    AND NOT EXISTS (SELECT 1 FROM ms_case_financial_company f WHERE f.case_id = caseId AND f.company_id = a.company_id AND f.end_date IS NULL)
  GROUP BY a.company_id;
  UPDATE ms_case_financial_company f SET f.end_date = CURDATE(), f.last_updated_by = userId, f.last_update_date = NOW()
  WHERE f.case_id = caseId AND f.end_date IS NULL
    AND NOT EXISTS (SELECT 1 FROM ms_annuity_header h JOIN ms_annuity_annuitant a ON a.annuity_header_id = h.annuity_header_id
      WHERE h.case_id = caseId AND a.company_id = f.company_id AND h.end_date IS NULL AND a.end_date IS NULL);
END$$

CREATE PROCEDURE sp_insert_annuity(IN caseId INT, IN userId INT, IN contactId INT, IN jointAnnuitant INT, IN companyId INT,
  IN annuityType VARCHAR(30), IN firstPayDate DATE, IN endPayDate DATE, IN paymentMode VARCHAR(20), IN payYears INT,
  IN payMonths INT, IN incrPercent DOUBLE, IN premiumAmt DOUBLE, IN benefitAmt DOUBLE, IN guaranteedAmt DOUBLE,
  IN expectedAmt DOUBLE, IN description TEXT, IN fundingDate DATE, IN lockInDate DATE)
BEGIN
  DECLARE headerId INT;
  INSERT INTO ms_annuity_header (case_id, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (caseId, userId, NOW(), userId, NOW());
  SET headerId = LAST_INSERT_ID();
  INSERT INTO ms_annuity_annuitant (annuity_header_id, contact_id, joint_annuitant_id, company_id, funding_date, lock_in_date,
    created_by, creation_date, last_updated_by, last_update_date)
  VALUES (headerId, contactId, jointAnnuitant, companyId, fundingDate, lockInDate, userId, NOW(), userId, NOW());
  INSERT INTO ms_annuity_details (annuity_header_id, annuity_type, payment_mode, first_pay_date, end_pay_date, pay_years, pay_months,
    incr, premium, benefit_amount, guaranteed_amount, expected_amount, description, created_by, creation_date, last_updated_by, last_update_date)
  VALUES (headerId, annuityType, IFNULL(paymentMode, ''), firstPayDate, endPayDate, payYears, payMonths, incrPercent, premiumAmt,
    benefitAmt, guaranteedAmt, expectedAmt, description, userId, NOW(), userId, NOW());
  CALL sp_update_case_financial_company(userId, caseId);
END$$

CREATE PROCEDURE sp_update_annuity(IN caseId INT, IN userId INT, IN contactId INT, IN jointAnnuitantId INT, IN companyId INT,
  IN annuityType VARCHAR(30), IN firstPayDate DATE, IN lastPayDate DATE, IN paymentMode VARCHAR(20), IN years INT,
  IN months INT, IN incrPercent DOUBLE, IN premiumAmount DOUBLE, IN benefitAmount DOUBLE, IN guaranteedAmount DOUBLE,
  IN expectedAmount DOUBLE, IN benDescription TEXT, IN fundingDate DATE, IN lockInDate DATE, IN annuitantSno INT,
  IN annuityDetailsId INT)
BEGIN
  UPDATE ms_annuity_annuitant SET contact_id = contactId, joint_annuitant_id = jointAnnuitantId, company_id = companyId,
    funding_date = fundingDate, lock_in_date = lockInDate, last_updated_by = userId, last_update_date = NOW()
  WHERE annuitant_sno = annuitantSno;
  UPDATE ms_annuity_details d JOIN ms_annuity_header h ON h.annuity_header_id = d.annuity_header_id
  SET d.annuity_type = annuityType, d.payment_mode = IFNULL(paymentMode, ''), d.first_pay_date = firstPayDate,
    d.end_pay_date = lastPayDate, d.pay_years = years, d.pay_months = months, d.incr = incrPercent, d.premium = premiumAmount,
    d.benefit_amount = benefitAmount, d.guaranteed_amount = guaranteedAmount, d.expected_amount = expectedAmount,
    d.description = benDescription, d.last_updated_by = userId, d.last_update_date = NOW()
  WHERE d.annuity_details_id = annuityDetailsId AND h.case_id = caseId;
END$$

-- Ends the annuity by ending its header; every read of annuities filters the header's end_date.
-- For CALL, MariaDB reports the rows changed by all the statements run (triggers and called
-- procedures included), and Annuity.deleteAnnuity wants exactly 1, so the annuitant row and the
-- case's financial row are left: sp_update_case_financial_company ends a company's row once no
-- active annuity uses it, at the next insert or update. companyCount is therefore not used.
CREATE PROCEDURE sp_delete_annuity(IN userId INT, IN annuityHeaderId INT, IN annuitantSno INT, IN annuityDetailsId INT,
  IN caseId INT, IN companyId INT, IN companyCount INT)
BEGIN
  IF EXISTS (SELECT 1 FROM ms_annuity_annuitant WHERE annuitant_sno = annuitantSno AND annuity_header_id = annuityHeaderId) THEN
    UPDATE ms_annuity_header SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
    WHERE annuity_header_id = annuityHeaderId AND case_id = caseId AND end_date IS NULL;
  END IF;
END$$

-- Life-contingent annuities (those paid while someone lives) of the case.
CREATE FUNCTION fun_get_life_annuity_count(caseId INT) RETURNS INT
READS SQL DATA
BEGIN
  RETURN (SELECT COUNT(*) FROM ms_annuity_header h
    JOIN ms_annuity_annuitant a ON a.annuity_header_id = h.annuity_header_id
    JOIN ms_annuity_details d ON d.annuity_header_id = h.annuity_header_id
    WHERE h.case_id = caseId AND h.end_date IS NULL AND a.end_date IS NULL
      AND d.annuity_type IN ('Life', 'Life Only', 'Joint Life', 'Temp Life'));
END$$

DELIMITER ;

INSERT INTO ms_lookup (lookup_type, lookup_value, lookup_meaning) VALUES
  ('CONTACT_TYPE', 'Payee', 'Payee'),
  ('CONTACT_TYPE', 'Beneficiary', 'Beneficiary'),
  ('RELATIONSHIP', 'Spouse', 'Spouse'),
  ('RELATIONSHIP', 'Child', 'Child'),
  ('RELATIONSHIP', 'Parent', 'Parent'),
  ('RELATIONSHIP', 'Sibling', 'Sibling'),
  ('RELATIONSHIP', 'Other', 'Other'),
  ('PRIMARY_CONTINGENT', 'Primary', 'Primary'),
  ('PRIMARY_CONTINGENT', 'Contingent', 'Contingent');

INSERT INTO ms_lookup (lookup_type, lookup_value, lookup_meaning)
SELECT s.t, s.v, s.v FROM (
  SELECT 'CONTACT_POINT_TYPE' t, 'Telephone' v UNION ALL SELECT 'CONTACT_POINT_TYPE', 'Cell'
  UNION ALL SELECT 'CONTACT_POINT_TYPE', 'Email' UNION ALL SELECT 'CONTACT_POINT_TYPE', 'Fax'
  UNION ALL SELECT 'STATE', 'Florida' UNION ALL SELECT 'STATE', 'Georgia' UNION ALL SELECT 'STATE', 'New York'
  UNION ALL SELECT 'STATE', 'Texas' UNION ALL SELECT 'COUNTRY', 'United States') s
WHERE NOT EXISTS (SELECT 1 FROM ms_lookup l WHERE l.lookup_type = s.t AND l.lookup_value = s.v);
