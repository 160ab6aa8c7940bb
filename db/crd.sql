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

-- ==== Contacts: search, contact points, relationships, case and contact notes ====

-- One row per e-mail address, fax, telephone or mobile number of a contact; the type is a
-- CONTACT_POINT_TYPE lookup. A fax number is kept in area_code, telephone and mobile numbers in
-- telephone_number.
CREATE TABLE ms_contact_point (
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

-- A contact linked to another (an assistant) under a CONTACT_RELATIONSHIP lookup id.
CREATE TABLE ms_contact_relationship (
  contact_relationship_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  relationship_id INT NOT NULL,
  contact_id INT NOT NULL,
  related_contact_id INT NOT NULL,
  created_by INT,
  creation_date DATETIME
);

DELIMITER $$

CREATE PROCEDURE sp_search_contact(IN searchBy VARCHAR(20), IN searchValue VARCHAR(100))
BEGIN
  SELECT c.contact_id, CONCAT_WS(' ', c.fname, c.lname) AS name, c.company_name, c.city,
         l.lookup_value AS contact_type, c.access, c.group_id, c.created_by
  FROM ms_contact c LEFT JOIN ms_lookup l ON l.lookup_id = c.contact_type_id
  WHERE c.end_date IS NULL
    AND CASE searchBy WHEN 'FirstName' THEN c.fname WHEN 'LastName' THEN c.lname
                      WHEN 'CompanyName' THEN c.company_name ELSE c.city END LIKE searchValue
  ORDER BY c.lname, c.fname;
END$$

CREATE PROCEDURE sp_get_contact_points_by_contact_id(IN contactId INT)
BEGIN
  SELECT p.contact_point_id, l.lookup_value, p.email_address, p.area_code, p.telephone_number, p.set_primary
  FROM ms_contact_point p JOIN ms_lookup l ON l.lookup_id = p.contact_point_type_id
  WHERE p.contact_id = contactId ORDER BY p.contact_point_id;
END$$

CREATE PROCEDURE sp_get_contact_point_value(IN contactId INT, IN contactPointType VARCHAR(20))
BEGIN
  SELECT IF(l.lookup_value = 'Email', p.email_address, p.telephone_number)
  FROM ms_contact_point p JOIN ms_lookup l ON l.lookup_id = p.contact_point_type_id
  WHERE p.contact_id = contactId AND l.lookup_type = 'CONTACT_POINT_TYPE' AND l.lookup_value = contactPointType
  ORDER BY p.set_primary = 'Y' DESC, p.contact_point_id LIMIT 1;
END$$

CREATE PROCEDURE sp_insert_contact_point(IN contactId INT, IN fax VARCHAR(50), IN telephone VARCHAR(50), IN email VARCHAR(100),
  IN mobile VARCHAR(50), IN isPrimary CHAR(1), IN contactPointType VARCHAR(20), IN userId INT)
BEGIN
  INSERT INTO ms_contact_point (contact_id, contact_point_type_id, email_address, area_code, telephone_number, set_primary,
    created_by, creation_date, last_updated_by, last_update_date)
  SELECT contactId, lookup_id, NULLIF(email, ''), NULLIF(fax, ''), COALESCE(NULLIF(telephone, ''), NULLIF(mobile, '')), isPrimary,
    userId, NOW(), userId, NOW()
  FROM ms_lookup WHERE lookup_type = 'CONTACT_POINT_TYPE' AND lookup_value = contactPointType LIMIT 1;
END$$

CREATE PROCEDURE sp_update_contact_point(IN contactPointId INT, IN fax VARCHAR(50), IN telephone VARCHAR(50), IN email VARCHAR(100),
  IN mobile VARCHAR(50), IN isPrimary CHAR(1), IN userId INT)
BEGIN
  UPDATE ms_contact_point SET email_address = NULLIF(email, ''), area_code = NULLIF(fax, ''),
    telephone_number = COALESCE(NULLIF(telephone, ''), NULLIF(mobile, '')), set_primary = isPrimary,
    last_updated_by = userId, last_update_date = NOW()
  WHERE contact_point_id = contactPointId;
END$$

CREATE PROCEDURE sp_delete_contact_point(IN contactPointId INT)
BEGIN
  DELETE FROM ms_contact_point WHERE contact_point_id = contactPointId;
END$$

CREATE PROCEDURE sp_insert_contact_relationship(IN relationShipId INT, IN contactId INT, IN relatedContactId INT, IN userId INT)
BEGIN
  INSERT INTO ms_contact_relationship (relationship_id, contact_id, related_contact_id, created_by, creation_date)
  VALUES (relationShipId, contactId, relatedContactId, userId, NOW());
END$$

CREATE PROCEDURE sp_get_contact_relationship_by_contact_id(IN contactId INT)
BEGIN
  SELECT r.contact_relationship_id, l.lookup_value AS relationship, r.related_contact_id,
         CONCAT_WS(' ', c.fname, c.lname) AS name, c.company_name, c.city
  FROM ms_contact_relationship r JOIN ms_contact c ON c.contact_id = r.related_contact_id
  LEFT JOIN ms_lookup l ON l.lookup_id = r.relationship_id
  WHERE r.contact_id = contactId ORDER BY r.contact_relationship_id;
END$$

-- The contacts of a case, for a combo (value contact_id, text name).
CREATE PROCEDURE sp_get_case_contact_names(IN caseId INT)
BEGIN
  SELECT c.contact_id, CONCAT_WS(' ', c.fname, c.lname) AS name
  FROM ms_case_contact cc JOIN ms_contact c ON c.contact_id = cc.contact_id
  WHERE cc.case_id = caseId AND cc.end_date IS NULL
  ORDER BY cc.primary_flag = 'Y' DESC, name;
END$$

-- Case notes carry note_flag 'CASE', contact notes 'CONTACT'; broker notes are left out of both lists.
CREATE PROCEDURE sp_get_notes_for_case_id(IN caseId INT)
BEGIN
  SELECT n.note_id, l.lookup_value AS note_type, n.note_flag AS note_for, n.note_name, n.note_desc,
         CONCAT(u.first_name, ' ', u.last_name) AS created_by_name, n.creation_date
  FROM ms_notes n LEFT JOIN ms_lookup l ON l.lookup_id = n.note_type_id
  LEFT JOIN app_UADData.ws_users u ON u.user_id = n.created_by
  WHERE n.case_id = caseId AND n.note_flag = 'CASE' AND n.end_date IS NULL
  ORDER BY n.creation_date DESC, n.note_id DESC;
END$$

CREATE PROCEDURE sp_get_notes_for_contact_id(IN contactId INT)
BEGIN
  SELECT n.note_id, l.lookup_value AS note_type, n.note_flag AS note_for, n.note_name, n.note_desc,
         CONCAT(u.first_name, ' ', u.last_name) AS created_by_name, n.creation_date
  FROM ms_notes n LEFT JOIN ms_lookup l ON l.lookup_id = n.note_type_id
  LEFT JOIN app_UADData.ws_users u ON u.user_id = n.created_by
  WHERE n.contact_id = contactId AND n.note_flag = 'CONTACT' AND n.end_date IS NULL
  ORDER BY n.creation_date DESC, n.note_id DESC;
END$$

CREATE PROCEDURE sp_get_notes_by_note_id(IN noteId INT)
BEGIN
  SELECT note_id, note_name, note_desc, note_type_id, note_flag, case_id, contact_id
  FROM ms_notes WHERE note_id = noteId;
END$$

CREATE PROCEDURE sp_insert_notes(IN noteName VARCHAR(200), IN noteDesc TEXT, IN caseId INT, IN userId INT, IN noteFlag VARCHAR(20),
  IN contactId INT, IN noteTypeId INT, IN claimantId INT)
BEGIN
  INSERT INTO ms_notes (note_name, note_desc, case_id, contact_id, claimant_id, note_flag, note_type_id,
    created_by, creation_date, last_updated_by, last_update_date)
  VALUES (noteName, noteDesc, NULLIF(caseId, 0), NULLIF(contactId, 0), NULLIF(claimantId, 0), noteFlag, noteTypeId,
    userId, NOW(), userId, NOW());
END$$

CREATE PROCEDURE sp_update_note(IN noteName VARCHAR(200), IN noteDesc TEXT, IN userId INT, IN noteId INT, IN noteTypeId INT)
BEGIN
  UPDATE ms_notes SET note_name = noteName, note_desc = noteDesc, note_type_id = noteTypeId,
    last_updated_by = userId, last_update_date = NOW()
  WHERE note_id = noteId;
END$$

DELIMITER ;

INSERT INTO ms_lookup (lookup_type, lookup_value, lookup_meaning) VALUES
  ('CONTACT_POINT_TYPE', 'Email', 'Email'),
  ('CONTACT_POINT_TYPE', 'Fax', 'Fax'),
  ('CONTACT_POINT_TYPE', 'Cell', 'Mobile'),
  ('CONTACT_POINT_TYPE', 'Telephone', 'Telephone'),
  ('CONTACT_RELATIONSHIP', 'Assistant', 'Assistant'),
  ('NOTE_TYPE', 'General', 'General'),
  ('NOTE_TYPE', 'Phone Call', 'Phone call'),
  ('NOTE_TYPE', 'Meeting', 'Meeting'),
  ('TASK_TYPE', 'Call', 'Call'),
  ('TASK_TYPE', 'Follow-up', 'Follow-up'),
  ('TASK_TYPE', 'Paperwork', 'Paperwork'),
  ('TASK_STATUS', 'Open', 'Open'),
  ('TASK_STATUS', 'In Progress', 'In progress'),
  ('TASK_STATUS', 'Completed', 'Completed');

-- Seed contacts: brokers, attorneys, an adjuster, claimants and an assistant, with PUBLIC,
-- PRIVATE and GROUP access across groups 1 and 2, created by the seeded users (1 executive,
-- 2 admin, 3 agent, 4 agent2), so that each role's search shows different rows.
INSERT INTO ms_contact (contact_id, fname, lname, contact_type_id, company_name, address1, city, zip, date_of_birth, sex,
  access, group_id, created_by, creation_date, last_updated_by, last_update_date)
SELECT s.id, s.fname, s.lname, l.lookup_id, s.company, s.address, s.city, s.zip, s.dob, s.sex, s.access, s.grp, s.owner, NOW(), s.owner, NOW()
FROM (
  SELECT 1 id, 'Robert' fname, 'Sterling' lname, 'Structure Broker' ctype, 'Sterling Structures' company, '100 Bay St' address, 'Miami' city, 33101 zip, DATE('1965-04-12') dob, 'M' sex, 'PUBLIC' access, 1 grp, 1 owner
  UNION ALL SELECT 2, 'Linda', 'Hayes', 'Structure Broker', 'Hayes Settlement Group', '22 Lake Ave', 'Orlando', 32801, '1970-09-03', 'F', 'GROUP', 2, 4
  UNION ALL SELECT 3, 'Michael', 'Carter', 'Attorney', 'Carter & Lowe LLP', '5 Court Sq', 'Tampa', 33602, '1968-01-20', 'M', 'PUBLIC', 1, 2
  UNION ALL SELECT 4, 'Susan', 'Price', 'Adjuster', 'Atlantic Casualty', '40 Harbor Rd', 'Miami', 33131, '1975-06-30', 'F', 'GROUP', 1, 3
  UNION ALL SELECT 5, 'James', 'Walker', 'Claimant', '', '9 Pine Ln', 'Jacksonville', 32202, '1982-11-15', 'M', 'PRIVATE', 1, 3
  UNION ALL SELECT 6, 'Nancy', 'Brooks', 'Claimant', '', '71 Oak Dr', 'Tallahassee', 32301, '1990-02-08', 'F', 'PRIVATE', 2, 4
  UNION ALL SELECT 7, 'Paul', 'Denton', 'Attorney', 'Denton Law', '3 Main St', 'Tampa', 33606, '1972-07-22', 'M', 'PRIVATE', 1, 2
  UNION ALL SELECT 8, 'Karen', 'Miles', 'Assistant', 'Sterling Structures', '100 Bay St', 'Miami', 33101, '1985-03-14', 'F', 'PUBLIC', 1, 1
) s JOIN ms_lookup l ON l.lookup_type = 'CONTACT_TYPE' AND l.lookup_value = s.ctype;

INSERT INTO ms_contact_point (contact_id, contact_point_type_id, email_address, area_code, telephone_number, set_primary, created_by, creation_date)
SELECT s.cid, l.lookup_id, s.email, s.fax, s.phone, 'Y', 1, NOW()
FROM (
  SELECT 1 cid, 'Email' ptype, 'rsterling@sterlingstructures.example' email, NULL fax, NULL phone
  UNION ALL SELECT 1, 'Telephone', NULL, NULL, '305-555-0101'
  UNION ALL SELECT 1, 'Fax', NULL, '305-555-0102', NULL
  UNION ALL SELECT 2, 'Email', 'linda@hayessettlement.example', NULL, NULL
  UNION ALL SELECT 2, 'Cell', NULL, NULL, '407-555-0120'
  UNION ALL SELECT 3, 'Email', 'mcarter@carterlowe.example', NULL, NULL
  UNION ALL SELECT 3, 'Telephone', NULL, NULL, '813-555-0130'
  UNION ALL SELECT 4, 'Telephone', NULL, NULL, '305-555-0140'
  UNION ALL SELECT 5, 'Cell', NULL, NULL, '904-555-0150'
  UNION ALL SELECT 8, 'Email', 'kmiles@sterlingstructures.example', NULL, NULL
) s JOIN ms_lookup l ON l.lookup_type = 'CONTACT_POINT_TYPE' AND l.lookup_value = s.ptype;

INSERT INTO ms_contact_relationship (relationship_id, contact_id, related_contact_id, created_by, creation_date)
SELECT lookup_id, 1, 8, 1, NOW() FROM ms_lookup WHERE lookup_type = 'CONTACT_RELATIONSHIP' AND lookup_value = 'Assistant';

-- ==== case dialogs: co-brokers, broker notes, case-data insurance, admit details, document lists ====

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

-- ==== The case window: cases, case contacts, LOP headers, case data, post settlements, invoices, rated ages, tracking ====
-- Deletes end-date the row (end_date set); readers keep rows whose end_date is NULL or zero.
-- Dates that the window shows without parsing come back NULL, not zero: the driver prints a zero
-- date in the UI culture's pattern, so the window's "0/0/0000" test fails outside en-US.
-- User names come from UAD (app_UADData.ws_users). ms_case_financial_company is also created,
-- if still missing, by the annuity section: both definitions are the same.

CREATE TABLE ms_case_document_header (
  case_doc_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  sent_start_date DATE NULL,
  sent_end_date DATE NULL,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME
);

CREATE TABLE ms_lop_case_headers (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  insurance_amount INT NOT NULL DEFAULT 0,
  funding_form_attorney CHAR(1) NOT NULL DEFAULT 'N',
  lien_form_attorney CHAR(1) NOT NULL DEFAULT 'N',
  lien_form_patient CHAR(1) NOT NULL DEFAULT 'N',
  lien_form_nl_auth CHAR(1) NOT NULL DEFAULT 'N',
  uw_form_nl_authorized CHAR(1) NOT NULL DEFAULT 'N',
  accident_report CHAR(1) NOT NULL DEFAULT 'N',
  eval_submitted_attorney CHAR(1) NOT NULL DEFAULT 'N',
  eval_completed CHAR(1) NOT NULL DEFAULT 'N',
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME
);

CREATE TABLE case_data (
  case_data_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  loss_date DATE,
  accident_location VARCHAR(255),
  estate VARCHAR(50),
  trust_guardian INT,
  medicare VARCHAR(50),
  mediation_date DATE,
  lien_resolution VARCHAR(255),
  cms_approved VARCHAR(50),
  demand_amt INT NOT NULL DEFAULT 0,
  offer_amt INT NOT NULL DEFAULT 0,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME
);

CREATE TABLE ms_case_financial_company (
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

CREATE TABLE ms_invoice_details (
  invoice_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_id INT NOT NULL,
  company_id INT,
  quickbook_reconciliation VARCHAR(50),
  case_reference_no INT,
  invoice_date DATE,
  invoice_amount INT NOT NULL DEFAULT 0,
  check_no INT NULL,
  check_date DATE,
  commission_received CHAR(1) NOT NULL DEFAULT 'N',
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

-- One claimant row per annuitant (ms_annuitant) whose rated ages are kept.
CREATE TABLE ms_claimant (
  claimant_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  annuitant_id INT NOT NULL UNIQUE,
  case_id INT,
  date_medicals_sent DATE,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME
);

CREATE TABLE ms_claimant_rated_age (
  claimant_company_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  claimant_id INT NOT NULL,
  company_id INT NOT NULL,
  rated_age INT,
  date_received DATE,
  revised_rated_age1 INT,
  revision_date1 DATE,
  revised_rated_age2 INT,
  revision_date2 DATE,
  expiration_date DATE,
  start_date DATETIME,
  created_by INT,
  last_update_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

-- Audit trail; case rows carry the case number in primary_column_value (the actively-worked
-- report joins on it).
CREATE TABLE ms_tracking (
  tracking_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  table_name VARCHAR(100) NOT NULL,
  primary_column VARCHAR(100),
  primary_column_value INT,
  action_type VARCHAR(50),
  created_by INT,
  creation_date DATETIME
);

DELIMITER $$

-- Cases. searchBy: CASE_NUMBER, CASE_NAME, CONTACT or CONTACT_NAME (a linked contact's name) or
-- anything else for number and names; the field contains searchValue, a LIKE pattern ('%'
-- lists every case). userLevel LOW = the user's own cases, MEDIUM = cases owned by anyone in the
-- user's groups, HIGH = all.
CREATE PROCEDURE sp_search_cases(IN searchBy VARCHAR(20), IN searchValue VARCHAR(100), IN userLevel VARCHAR(10), IN userId INT)
BEGIN
  SELECT cs.case_id, cs.case_number, cs.case_name, cs.long_name, st.lookup_value AS stage, ss.lookup_value AS status,
    ct.lookup_value AS case_type, CONCAT(u.first_name, ' ', u.last_name) AS owner, cs.case_owner, cs.filing_date,
    fun_get_primary_contact(cs.case_id) AS primary_contact
  FROM ms_cases cs
    LEFT JOIN ms_lookup st ON st.lookup_id = cs.case_stage_id
    LEFT JOIN ms_lookup ss ON ss.lookup_id = cs.circuit_court_id
    LEFT JOIN ms_lookup ct ON ct.lookup_id = cs.case_type_id
    LEFT JOIN app_UADData.ws_users u ON u.user_id = cs.case_owner
  WHERE (cs.end_date IS NULL OR cs.end_date = '0000-00-00')
    AND CASE
      WHEN UPPER(searchBy) = 'CASE_NUMBER' THEN cs.case_number LIKE CONCAT('%', searchValue, '%')
      WHEN UPPER(searchBy) = 'CASE_NAME' THEN cs.case_name LIKE CONCAT('%', searchValue, '%')
        OR cs.long_name LIKE CONCAT('%', searchValue, '%')
      WHEN UPPER(searchBy) IN ('CONTACT', 'CONTACT_NAME') THEN EXISTS (SELECT 1 FROM ms_case_contact cc
        JOIN ms_contact c ON c.contact_id = cc.contact_id
        WHERE cc.case_id = cs.case_id AND (cc.end_date IS NULL OR cc.end_date = '0000-00-00')
          AND CONCAT_WS(' ', c.fname, c.lname, c.company_name) LIKE CONCAT('%', searchValue, '%'))
      ELSE cs.case_number LIKE CONCAT('%', searchValue, '%') OR cs.case_name LIKE CONCAT('%', searchValue, '%')
        OR cs.long_name LIKE CONCAT('%', searchValue, '%') END
    AND CASE userLevel
      WHEN 'LOW' THEN cs.case_owner = userId
      WHEN 'MEDIUM' THEN cs.case_owner IN (SELECT g2.user_id FROM app_UADData.ws_user_groups g1
        JOIN app_UADData.ws_user_groups g2 ON g2.group_id = g1.group_id WHERE g1.user_id = userId)
      ELSE TRUE END
  ORDER BY cs.case_number;
END$$

CREATE PROCEDURE sp_get_case_basic_info_by_number(IN caseId INT)
BEGIN
  SELECT cs.case_id, cs.case_number, cs.case_name, cs.long_name, cs.formal_case_number, cs.filing_date, cs.web_link,
    cs.case_owner, cs.case_source_id, cs.case_type_id, cs.case_stage_id, cs.circuit_court_id, cs.priority_id, cs.odds,
    cs.case_worth, cs.structured_amount, cs.expected_gross_revenue,
    NULLIF(cs.anticipated_lock_in_date, '0000-00-00') AS anticipated_lock_in_date,
    cs.global_settlement_amount, cs.post_structured_amount, cs.post_gross_revenue,
    CONCAT(cu.first_name, ' ', cu.last_name) AS createdUser, cs.creation_date,
    CONCAT(uu.first_name, ' ', uu.last_name) AS updatedUser, cs.last_update_date
  FROM ms_cases cs
    LEFT JOIN app_UADData.ws_users cu ON cu.user_id = cs.created_by
    LEFT JOIN app_UADData.ws_users uu ON uu.user_id = cs.last_updated_by
  WHERE cs.case_id = caseId AND (cs.end_date IS NULL OR cs.end_date = '0000-00-00');
END$$

-- New case: the next case number (from 1001), the primary contact's link, then the new id.
CREATE PROCEDURE sp_insert_case_info(IN caseShortName VARCHAR(100), IN caseLongName VARCHAR(255), IN formalCaseNumber VARCHAR(100),
  IN statusId INT, IN stageId INT, IN caseTypeId INT, IN caseSourceId INT, IN fillingDate DATE, IN caseUrl VARCHAR(255),
  IN caseOwnerId INT, IN oddsPercent DOUBLE, IN priorityId INT, IN primaryContactId INT, IN userId INT)
BEGIN
  DECLARE newCaseId INT;
  INSERT INTO ms_cases (case_number, case_name, long_name, formal_case_number, circuit_court_id, case_stage_id, case_type_id,
    case_source_id, priority_id, filing_date, web_link, case_owner, odds, anticipated_lock_in_date, created_by, creation_date)
  SELECT GREATEST(IFNULL(MAX(case_number), 1000), 1000) + 1, caseShortName, caseLongName, formalCaseNumber, statusId, stageId,
    caseTypeId, caseSourceId, priorityId, fillingDate, caseUrl, caseOwnerId, IFNULL(oddsPercent, 0), '0000-00-00', userId, NOW()
  FROM ms_cases;
  SET newCaseId = LAST_INSERT_ID();
  IF primaryContactId > 0 THEN
    INSERT INTO ms_case_contact (case_id, contact_id, primary_flag, created_by, creation_date)
    VALUES (newCaseId, primaryContactId, 'Y', userId, NOW());
  END IF;
  SELECT newCaseId;
END$$

CREATE PROCEDURE sp_update_case_info(IN caseShortName VARCHAR(100), IN caseLongName VARCHAR(255), IN formalCaseNumber VARCHAR(100),
  IN statusId INT, IN stageId INT, IN caseTypeId INT, IN caseSourceId INT, IN fillingDate DATE, IN caseUrl VARCHAR(255),
  IN caseOwnerId INT, IN oddsPercent DOUBLE, IN priorityId INT, IN caseWorth DOUBLE, IN structuredAmount DOUBLE,
  IN expGrossRevenue DOUBLE, IN anticipatedLockInDate DATE, IN globalSettlementAmount DOUBLE, IN postStructureAmount DOUBLE,
  IN postGrossRevenue DOUBLE, IN caseId INT, IN userId INT)
BEGIN
  UPDATE ms_cases SET case_name = caseShortName, long_name = caseLongName, formal_case_number = formalCaseNumber,
    circuit_court_id = statusId, case_stage_id = stageId, case_type_id = caseTypeId, case_source_id = caseSourceId,
    filing_date = fillingDate, web_link = caseUrl, case_owner = caseOwnerId, odds = IFNULL(oddsPercent, 0),
    priority_id = priorityId, case_worth = IFNULL(caseWorth, 0), structured_amount = IFNULL(structuredAmount, 0),
    expected_gross_revenue = IFNULL(expGrossRevenue, 0), anticipated_lock_in_date = anticipatedLockInDate,
    global_settlement_amount = IFNULL(globalSettlementAmount, 0), post_structured_amount = IFNULL(postStructureAmount, 0),
    post_gross_revenue = IFNULL(postGrossRevenue, 0), last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_delete_case_data(IN caseId INT, IN userId INT)
BEGIN
  UPDATE ms_cases SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

-- Case contacts with their email and phone (Telephone before Cell, primary points first).
CREATE PROCEDURE sp_get_case_contact(IN caseId INT)
BEGIN
  SELECT cc.contact_id, cc.primary_flag, IFNULL(t.lookup_value, '') AS contact_type,
    COALESCE(NULLIF(CONCAT_WS(' ', c.fname, NULLIF(c.mname, ''), c.lname), ''), c.company_name, '') AS name,
    IFNULL((SELECT p.email_address FROM ms_contact_point p JOIN ms_lookup l ON l.lookup_id = p.contact_point_type_id
      WHERE p.contact_id = cc.contact_id AND l.lookup_value = 'Email'
      ORDER BY p.set_primary = 'Y' DESC, p.contact_point_id LIMIT 1), '') AS email,
    IFNULL((SELECT p.telephone_number FROM ms_contact_point p JOIN ms_lookup l ON l.lookup_id = p.contact_point_type_id
      WHERE p.contact_id = cc.contact_id AND l.lookup_value IN ('Telephone', 'Cell')
      ORDER BY l.lookup_value = 'Telephone' DESC, p.set_primary = 'Y' DESC, p.contact_point_id LIMIT 1), '') AS phone,
    cc.case_role
  FROM ms_case_contact cc
    JOIN ms_contact c ON c.contact_id = cc.contact_id
    LEFT JOIN ms_lookup t ON t.lookup_id = c.contact_type_id
  WHERE cc.case_id = caseId AND (cc.end_date IS NULL OR cc.end_date = '0000-00-00')
  ORDER BY cc.primary_flag = 'Y' DESC, cc.case_contact_id;
END$$

CREATE PROCEDURE sp_insert_case_contact(IN caseId INT, IN contactId INT, IN isPrimary CHAR(1), IN userId INT)
BEGIN
  INSERT INTO ms_case_contact (case_id, contact_id, primary_flag, created_by, creation_date)
  VALUES (caseId, contactId, isPrimary, userId, NOW());
END$$

CREATE PROCEDURE sp_update_case_primary_contact(IN caseId INT, IN contactId INT, IN userId INT)
BEGIN
  UPDATE ms_case_contact SET primary_flag = 'N', last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND contact_id <> contactId AND primary_flag <> 'N' AND (end_date IS NULL OR end_date = '0000-00-00');
  UPDATE ms_case_contact SET primary_flag = 'Y', last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND contact_id = contactId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_update_case_contact_role(IN caseId INT, IN contactId INT, IN roleId INT, IN userId INT)
BEGIN
  UPDATE ms_case_contact SET case_role = roleId, last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND contact_id = contactId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_delete_case_contact(IN caseId INT, IN contactId INT, IN userId INT)
BEGIN
  UPDATE ms_case_contact SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND contact_id = contactId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

-- Case document header (one per case, written when the case is created).
CREATE PROCEDURE sp_get_case_document_header_by_case_id(IN caseId INT)
BEGIN
  SELECT case_doc_id, case_id, sent_start_date, sent_end_date FROM ms_case_document_header WHERE case_id = caseId;
END$$

CREATE PROCEDURE sp_insert_case_document_header(IN caseId INT, IN userId INT)
BEGIN
  INSERT INTO ms_case_document_header (case_id, created_by, creation_date) VALUES (caseId, userId, NOW());
END$$

CREATE PROCEDURE sp_update_case_document_header(IN caseDocId INT, IN userId INT, IN startDate DATE, IN endDate DATE)
BEGIN
  UPDATE ms_case_document_header SET sent_start_date = startDate, sent_end_date = endDate,
    last_updated_by = userId, last_update_date = NOW()
  WHERE case_doc_id = caseDocId;
END$$

-- LOP checklist: one row per case, so a second insert for the case updates that row.
CREATE PROCEDURE sp_get_lop_case_headers_by_case(IN caseId INT)
BEGIN
  SELECT id, case_id, insurance_amount, funding_form_attorney, lien_form_attorney, lien_form_patient, lien_form_nl_auth,
    uw_form_nl_authorized, accident_report, eval_submitted_attorney, eval_completed
  FROM ms_lop_case_headers WHERE case_id = caseId ORDER BY id LIMIT 1;
END$$

CREATE PROCEDURE sp_insert_lop_case_headers(IN caseId INT, IN insuranceAmount INT, IN fundingAttorney CHAR(1),
  IN lienFormAttorney CHAR(1), IN lienFormPatient CHAR(1), IN lientNLAuth CHAR(1), IN uwNLAuth CHAR(1),
  IN accidentReport CHAR(1), IN evalSubmittedAttorney CHAR(1), IN evalCompleted CHAR(1), IN userId INT)
BEGIN
  IF EXISTS (SELECT 1 FROM ms_lop_case_headers WHERE case_id = caseId) THEN
    UPDATE ms_lop_case_headers SET insurance_amount = insuranceAmount, funding_form_attorney = fundingAttorney,
      lien_form_attorney = lienFormAttorney, lien_form_patient = lienFormPatient, lien_form_nl_auth = lientNLAuth,
      uw_form_nl_authorized = uwNLAuth, accident_report = accidentReport, eval_submitted_attorney = evalSubmittedAttorney,
      eval_completed = evalCompleted, last_updated_by = userId, last_update_date = NOW()
    WHERE id = (SELECT MIN(h.id) FROM (SELECT id FROM ms_lop_case_headers WHERE case_id = caseId) h);
  ELSE
    INSERT INTO ms_lop_case_headers (case_id, insurance_amount, funding_form_attorney, lien_form_attorney, lien_form_patient,
      lien_form_nl_auth, uw_form_nl_authorized, accident_report, eval_submitted_attorney, eval_completed, created_by, creation_date)
    VALUES (caseId, insuranceAmount, fundingAttorney, lienFormAttorney, lienFormPatient, lientNLAuth, uwNLAuth, accidentReport,
      evalSubmittedAttorney, evalCompleted, userId, NOW());
  END IF;
END$$

CREATE PROCEDURE sp_update_lop_case_headers(IN caseId INT, IN insuranceAmount INT, IN fundingAttorney CHAR(1),
  IN lienFormAttorney CHAR(1), IN lienFormPatient CHAR(1), IN lientNLAuth CHAR(1), IN uwNLAuth CHAR(1),
  IN accidentReport CHAR(1), IN evalSubmittedAttorney CHAR(1), IN evalCompleted CHAR(1), IN userId INT, IN lopHeaderId INT)
BEGIN
  UPDATE ms_lop_case_headers SET insurance_amount = insuranceAmount, funding_form_attorney = fundingAttorney,
    lien_form_attorney = lienFormAttorney, lien_form_patient = lienFormPatient, lien_form_nl_auth = lientNLAuth,
    uw_form_nl_authorized = uwNLAuth, accident_report = accidentReport, eval_submitted_attorney = evalSubmittedAttorney,
    eval_completed = evalCompleted, last_updated_by = userId, last_update_date = NOW()
  WHERE id = lopHeaderId AND case_id = caseId;
END$$

-- Case data (loss, mediation, lien and offer details); medicationDate is the mediation date.
CREATE PROCEDURE sp_get_case_data_by_case_id(IN caseId INT)
BEGIN
  SELECT case_data_id, case_id, NULLIF(loss_date, '0000-00-00') AS loss_date, accident_location, estate, trust_guardian, medicare,
    NULLIF(mediation_date, '0000-00-00') AS mediation_date, lien_resolution, cms_approved, demand_amt, offer_amt
  FROM case_data WHERE case_id = caseId ORDER BY case_data_id LIMIT 1;
END$$

CREATE PROCEDURE sp_insert_case_data(IN caseId INT, IN lossDate DATE, IN accidentLocation VARCHAR(255), IN estate VARCHAR(50),
  IN trustGuardian INT, IN medicare VARCHAR(50), IN medicationDate DATE, IN lienResolution VARCHAR(255),
  IN cmsApproved VARCHAR(50), IN demandAmt INT, IN offerAmt INT, IN userId INT)
BEGIN
  INSERT INTO case_data (case_id, loss_date, accident_location, estate, trust_guardian, medicare, mediation_date,
    lien_resolution, cms_approved, demand_amt, offer_amt, created_by, creation_date)
  VALUES (caseId, lossDate, accidentLocation, estate, trustGuardian, medicare, medicationDate, lienResolution, cmsApproved,
    IFNULL(demandAmt, 0), IFNULL(offerAmt, 0), userId, NOW());
END$$

CREATE PROCEDURE sp_update_case_data(IN caseId INT, IN lossDate DATE, IN accidentLocation VARCHAR(255), IN estate VARCHAR(50),
  IN trustGuardian INT, IN medicare VARCHAR(50), IN medicationDate DATE, IN lienResolution VARCHAR(255),
  IN cmsApproved VARCHAR(50), IN demandAmt INT, IN offerAmt INT, IN caseDataId INT, IN userId INT)
BEGIN
  UPDATE case_data SET loss_date = lossDate, accident_location = accidentLocation, estate = estate,
    trust_guardian = trustGuardian, medicare = medicare, mediation_date = medicationDate, lien_resolution = lienResolution,
    cms_approved = cmsApproved, demand_amt = IFNULL(demandAmt, 0), offer_amt = IFNULL(offerAmt, 0),
    last_updated_by = userId, last_update_date = NOW()
  WHERE case_data_id = caseDataId AND case_id = caseId;
END$$

-- Post settlement: one row per life company of the case, with the premiums of its annuities.
-- policy_received_id holds the POLICY_RECEIVED lookup id (197 Yes, 198 No).
CREATE PROCEDURE sp_get_post_settlement_details(IN caseId INT)
BEGIN
  SELECT cm.company_name, MIN(NULLIF(a.lock_in_date, '0000-00-00')) AS lock_in_date, IFNULL(SUM(d.premium), 0) AS amount,
    MIN(NULLIF(a.funding_date, '0000-00-00')) AS funding_date, fc.premium_reviceived_date,
    IFNULL(fc.commission_paid, ROUND(IFNULL(SUM(d.premium), 0) * 0.04, 2)) AS commission_paid, fc.policy_due_date,
    IF(fc.policy_received_id = 197, 'Yes', 'No') AS policyReceived, fc.company_id,
    MIN(h.annuity_header_id) AS annuity_header_id, fc.commission_received_date
  FROM ms_case_financial_company fc
    JOIN ms_company_list cm ON cm.company_id = fc.company_id
    LEFT JOIN (ms_annuity_header h
      JOIN ms_annuity_annuitant a ON a.annuity_header_id = h.annuity_header_id AND (a.end_date IS NULL OR a.end_date = '0000-00-00')
      JOIN ms_annuity_details d ON d.annuity_header_id = h.annuity_header_id)
      ON h.case_id = fc.case_id AND a.company_id = fc.company_id AND (h.end_date IS NULL OR h.end_date = '0000-00-00')
  WHERE fc.case_id = caseId AND (fc.end_date IS NULL OR fc.end_date = '0000-00-00')
  GROUP BY fc.case_financial_id
  ORDER BY cm.company_name;
END$$

CREATE PROCEDURE sp_update_premium_received_date(IN caseId INT, IN userId INT, IN companyId INT, IN premiumReceivedDate DATE)
BEGIN
  UPDATE ms_case_financial_company SET premium_reviceived_date = premiumReceivedDate, last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND company_id = companyId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_update_commission_received_date(IN caseId INT, IN userId INT, IN companyId INT, IN commissionReceivedDate DATE)
BEGIN
  UPDATE ms_case_financial_company SET commission_received_date = commissionReceivedDate, last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND company_id = companyId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_update_policy_due_date(IN caseId INT, IN userId INT, IN companyId INT, IN policyDueDate DATE)
BEGIN
  UPDATE ms_case_financial_company SET policy_due_date = policyDueDate, last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND company_id = companyId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_update_policy_received_status(IN caseId INT, IN userId INT, IN companyId INT, IN policyReceived CHAR(1))
BEGIN
  UPDATE ms_case_financial_company SET policy_received_id = IF(policyReceived = 'Y', 197, 198),
    last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND company_id = companyId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

-- Invoices.
CREATE PROCEDURE sp_get_invoice_details(IN caseId INT)
BEGIN
  SELECT i.invoice_id, i.quickbook_reconciliation, i.case_reference_no, i.invoice_date, IFNULL(i.check_no, 0) AS check_no,
    NULLIF(i.check_date, '0000-00-00') AS check_date, i.invoice_amount, IFNULL(cm.company_name, '') AS company_name, i.company_id,
    i.commission_received AS commissionReceived
  FROM ms_invoice_details i LEFT JOIN ms_company_list cm ON cm.company_id = i.company_id
  WHERE i.case_id = caseId AND (i.end_date IS NULL OR i.end_date = '0000-00-00')
  ORDER BY i.invoice_date, i.invoice_id;
END$$

CREATE PROCEDURE sp_insert_invoice_details(IN quickBookRecon VARCHAR(50), IN caseReferenceNo INT, IN caseId INT, IN userId INT,
  IN invoiceDate DATE, IN invoiceAmt INT, IN checkNumber INT, IN checkDate DATE, IN commissionReceived CHAR(1), IN companyId INT)
BEGIN
  INSERT INTO ms_invoice_details (case_id, company_id, quickbook_reconciliation, case_reference_no, invoice_date, invoice_amount,
    check_no, check_date, commission_received, created_by, creation_date)
  VALUES (caseId, companyId, quickBookRecon, caseReferenceNo, invoiceDate, IFNULL(invoiceAmt, 0), checkNumber, checkDate,
    commissionReceived, userId, NOW());
END$$

CREATE PROCEDURE sp_update_invoice_details(IN quickBookRecon VARCHAR(50), IN caseReferenceNo INT, IN caseId INT, IN userId INT,
  IN invoiceDate DATE, IN invoiceAmt INT, IN checkNumber INT, IN checkDate DATE, IN commissionReceived CHAR(1), IN companyId INT,
  IN invoiceDetailsId INT)
BEGIN
  UPDATE ms_invoice_details SET company_id = companyId, quickbook_reconciliation = quickBookRecon,
    case_reference_no = caseReferenceNo, invoice_date = invoiceDate, invoice_amount = IFNULL(invoiceAmt, 0),
    check_no = checkNumber, check_date = checkDate, commission_received = commissionReceived,
    last_updated_by = userId, last_update_date = NOW()
  WHERE invoice_id = invoiceDetailsId AND case_id = caseId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_delete_invoice_details(IN caseId INT, IN userId INT, IN invoiceId INT)
BEGIN
  UPDATE ms_invoice_details SET end_date = CURDATE(), last_updated_by = userId, last_update_date = NOW()
  WHERE invoice_id = invoiceId AND case_id = caseId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

-- Claimants and rated ages: a claimant is an annuitant (ms_annuitant) with medicals sent; each
-- claimant has one rated-age row per life company.
CREATE FUNCTION fun_get_claimant_id_by_annuitant_id(annuitantId INT) RETURNS INT
READS SQL DATA
BEGIN
  RETURN IFNULL((SELECT claimant_id FROM ms_claimant WHERE annuitant_id = annuitantId), 0);
END$$

CREATE FUNCTION fun_get_date_medical_sent_by_annuitant_id(annuitantId INT) RETURNS DATE
READS SQL DATA
BEGIN
  RETURN (SELECT date_medicals_sent FROM ms_claimant WHERE annuitant_id = annuitantId);
END$$

CREATE PROCEDURE sp_insert_claimant_details(IN annuitantId INT, IN userId INT, IN caseId INT, IN dateMedicalSent DATE)
BEGIN
  INSERT INTO ms_claimant (annuitant_id, case_id, date_medicals_sent, created_by, creation_date)
  VALUES (annuitantId, caseId, dateMedicalSent, userId, NOW());
END$$

-- Writes the date on the annuitant's claimant row, creating the row when it is missing.
CREATE PROCEDURE sp_update_date_medical_sent(IN annuitantId INT, IN userId INT, IN dateMedicalSent DATE, IN caseId INT)
BEGIN
  IF EXISTS (SELECT 1 FROM ms_claimant WHERE annuitant_id = annuitantId) THEN
    UPDATE ms_claimant SET date_medicals_sent = dateMedicalSent, last_updated_by = userId, last_update_date = NOW()
    WHERE annuitant_id = annuitantId;
  ELSE
    INSERT INTO ms_claimant (annuitant_id, case_id, date_medicals_sent, created_by, creation_date)
    VALUES (annuitantId, caseId, dateMedicalSent, userId, NOW());
  END IF;
END$$

-- Adds a blank rated-age row for each life company the claimant has none for.
CREATE PROCEDURE sp_insert_ms_claimant_rated_age_empty(IN annuitantId INT, IN pcreated_by INT)
BEGIN
  INSERT INTO ms_claimant_rated_age (claimant_id, company_id, start_date, created_by, last_update_by, last_update_date)
  SELECT cl.claimant_id, cm.company_id, NOW(), pcreated_by, pcreated_by, NOW()
  FROM ms_claimant cl JOIN ms_company_list cm
  WHERE cl.annuitant_id = annuitantId
    AND NOT EXISTS (SELECT 1 FROM ms_claimant_rated_age r WHERE r.claimant_id = cl.claimant_id AND r.company_id = cm.company_id
      AND (r.end_date IS NULL OR r.end_date = '0000-00-00'))
  ORDER BY cm.company_name;
END$$

CREATE PROCEDURE sp_get_rated_ages_by_case_id(IN caseId INT, IN annuitantId INT)
BEGIN
  SELECT cm.company_name, r.rated_age, r.date_received, r.revised_rated_age1, r.revision_date1, r.revised_rated_age2,
    r.revision_date2, r.expiration_date, r.claimant_company_id, r.company_id, cl.date_medicals_sent
  FROM ms_claimant cl
    JOIN ms_claimant_rated_age r ON r.claimant_id = cl.claimant_id AND (r.end_date IS NULL OR r.end_date = '0000-00-00')
    JOIN ms_company_list cm ON cm.company_id = r.company_id
  WHERE cl.annuitant_id = annuitantId AND (cl.case_id = caseId OR cl.case_id IS NULL)
  ORDER BY cm.company_name, r.claimant_company_id;
END$$

-- One grid cell: colName names the column; ages use intValue (0 clears), dates dateVal (a
-- year before 1000, i.e. no date, clears).
CREATE PROCEDURE sp_update_ms_claimant_rated_age_async(IN companyClaimantId INT, IN userId INT, IN colName VARCHAR(20),
  IN intValue INT, IN dateVal DATETIME)
BEGIN
  DECLARE ageVal INT DEFAULT NULLIF(intValue, 0);
  DECLARE dayVal DATE DEFAULT IF(YEAR(dateVal) < 1000, NULL, DATE(dateVal));
  UPDATE ms_claimant_rated_age SET
    rated_age = IF(colName = 'RATED_AGE', ageVal, rated_age),
    date_received = IF(colName = 'RATED_AGE_DATE', dayVal, date_received),
    revised_rated_age1 = IF(colName = 'RATED_AGE1', ageVal, revised_rated_age1),
    revision_date1 = IF(colName = 'RATED_AGE_DATE1', dayVal, revision_date1),
    revised_rated_age2 = IF(colName = 'RATED_AGE2', ageVal, revised_rated_age2),
    revision_date2 = IF(colName = 'RATED_AGE_DATE2', dayVal, revision_date2),
    expiration_date = IF(colName = 'EXPIRATION_DATE', dayVal, expiration_date),
    last_update_by = userId, last_update_date = NOW()
  WHERE claimant_company_id = companyClaimantId;
END$$

CREATE PROCEDURE sp_insert_ms_claimant_rated_age(IN plast_update_by INT, IN pclaimant_id INT, IN pcompany_id INT, IN prated_age INT,
  IN plast_update_date DATETIME, IN pstart_date DATETIME, IN pdate_received DATE, IN prevision_date1 DATE,
  IN prevised_rated_age1 INT, IN pexpiration_date DATE, IN prevised_rated_age2 INT, IN prevision_date2 DATE)
BEGIN
  INSERT INTO ms_claimant_rated_age (claimant_id, company_id, rated_age, date_received, revised_rated_age1, revision_date1,
    revised_rated_age2, revision_date2, expiration_date, start_date, created_by, last_update_by, last_update_date)
  VALUES (pclaimant_id, pcompany_id, prated_age, pdate_received, prevised_rated_age1, prevision_date1, prevised_rated_age2,
    prevision_date2, pexpiration_date, pstart_date, plast_update_by, plast_update_by, plast_update_date);
END$$

CREATE PROCEDURE sp_update_ms_claimant_rated_age(IN pclaimant_company_id INT, IN plast_update_by INT, IN pclaimant_id INT,
  IN pcompany_id INT, IN prated_age INT, IN plast_update_date DATETIME, IN pdate_received DATE, IN prevision_date1 DATE,
  IN prevised_rated_age1 INT, IN pexpiration_date DATE, IN prevised_rated_age2 INT, IN prevision_date2 DATE)
BEGIN
  UPDATE ms_claimant_rated_age SET claimant_id = pclaimant_id, company_id = pcompany_id, rated_age = prated_age,
    date_received = pdate_received, revised_rated_age1 = prevised_rated_age1, revision_date1 = prevision_date1,
    revised_rated_age2 = prevised_rated_age2, revision_date2 = prevision_date2, expiration_date = pexpiration_date,
    last_update_by = plast_update_by, last_update_date = plast_update_date
  WHERE claimant_company_id = pclaimant_company_id;
END$$

CREATE PROCEDURE sp_delete_ms_claimant_rated_age(IN pclaimant_company_id INT, IN userId INT)
BEGIN
  UPDATE ms_claimant_rated_age SET end_date = CURDATE(), last_update_by = userId, last_update_date = NOW()
  WHERE claimant_company_id = pclaimant_company_id AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_delete_rated_ages(IN annuitantId INT, IN userId INT)
BEGIN
  UPDATE ms_claimant_rated_age r JOIN ms_claimant cl ON cl.claimant_id = r.claimant_id
  SET r.end_date = CURDATE(), r.last_update_by = userId, r.last_update_date = NOW()
  WHERE cl.annuitant_id = annuitantId AND (r.end_date IS NULL OR r.end_date = '0000-00-00');
END$$

-- Tracking (ClassTracking): table_name holds the form name (case_form) for the case window.
CREATE PROCEDURE sp_track_user_actions(IN table_name VARCHAR(100), IN user_id INT, IN primary_column VARCHAR(100),
  IN primary_column_value INT, IN action_type VARCHAR(50))
BEGIN
  INSERT INTO ms_tracking (table_name, primary_column, primary_column_value, action_type, created_by, creation_date)
  VALUES (table_name, primary_column, primary_column_value, action_type, user_id, NOW());
END$$

CREATE PROCEDURE sp_select_tracking_by_user(IN user_id INT, IN from_date DATE, IN to_date DATE)
BEGIN
  SELECT t.tracking_id, t.table_name, t.primary_column, t.primary_column_value, t.action_type, t.created_by,
    app_UADData.fun_get_user_name_by_id(t.created_by) AS user_name, t.creation_date
  FROM ms_tracking t
  WHERE t.created_by = user_id AND DATE(t.creation_date) BETWEEN from_date AND to_date
  ORDER BY t.creation_date DESC, t.tracking_id DESC;
END$$

CREATE PROCEDURE sp_select_tracking_by_form(IN form_name VARCHAR(100), IN from_date DATE, IN to_date DATE)
BEGIN
  SELECT t.tracking_id, t.table_name, t.primary_column, t.primary_column_value, t.action_type, t.created_by,
    app_UADData.fun_get_user_name_by_id(t.created_by) AS user_name, t.creation_date
  FROM ms_tracking t
  WHERE t.table_name = form_name AND DATE(t.creation_date) BETWEEN from_date AND to_date
  ORDER BY t.creation_date DESC, t.tracking_id DESC;
END$$

-- Functions that the broker-report SQL calls.
CREATE FUNCTION fun_get_primary_contact(caseId INT) RETURNS VARCHAR(255)
READS SQL DATA
BEGIN
  RETURN IFNULL((SELECT CONCAT_WS(' ', c.fname, c.lname) FROM ms_case_contact cc JOIN ms_contact c ON c.contact_id = cc.contact_id
                 WHERE cc.case_id = caseId AND cc.primary_flag = 'Y' AND (cc.end_date IS NULL OR cc.end_date = '0000-00-00')
                 ORDER BY cc.case_contact_id LIMIT 1), '');
END$$

-- Delta's share of a case: 100 less the co-brokers' split.
CREATE FUNCTION fun_get_deltapercentage(caseId INT) RETURNS DOUBLE
READS SQL DATA
BEGIN
  RETURN 100 - IFNULL((SELECT SUM(broker_percentage) FROM ms_case_co_broker
                       WHERE case_id = caseId AND (end_date IS NULL OR end_date = '0000-00-00')), 0);
END$$

-- The broker's commission percent in force on a date (ms_user_commission history), and Delta's
-- share, the rest of it.
CREATE FUNCTION fun_get_broker_commission_percent(agentId INT, onDate DATE) RETURNS DOUBLE
READS SQL DATA
BEGIN
  RETURN IFNULL((SELECT commission FROM ms_user_commission WHERE agent_id = agentId AND start_date <= IFNULL(onDate, NOW())
                 ORDER BY start_date DESC, user_commission_id DESC LIMIT 1), 0);
END$$

CREATE FUNCTION fun_get_delta_commission_percent(agentId INT, onDate DATE) RETURNS DOUBLE
READS SQL DATA
BEGIN
  RETURN 100 - fun_get_broker_commission_percent(agentId, onDate);
END$$

CREATE FUNCTION fun_premium_received(caseId INT, companyId INT) RETURNS CHAR(1)
READS SQL DATA
BEGIN
  IF EXISTS (SELECT 1 FROM ms_case_financial_company WHERE case_id = caseId AND company_id = companyId
             AND (end_date IS NULL OR end_date = '0000-00-00')
             AND premium_reviceived_date IS NOT NULL AND premium_reviceived_date <> '0000-00-00') THEN
    RETURN 'Y';
  END IF;
  RETURN 'N';
END$$

DELIMITER ;

-- Life-company policy received (the late-policy report looks for 198).
INSERT INTO ms_lookup (lookup_id, lookup_type, lookup_value, lookup_meaning) VALUES
  (197, 'POLICY_RECEIVED', 'Yes', 'Y'),
  (198, 'POLICY_RECEIVED', 'No', 'N');

-- Seed cases 1001-1007 of users 3 and 4 (one of user 2), linked by name to the contact section's
-- seed contacts.
INSERT INTO ms_cases (case_number, case_name, long_name, formal_case_number, circuit_court_id, case_stage_id, case_type_id,
  case_source_id, priority_id, filing_date, web_link, case_owner, odds, case_worth, structured_amount, expected_gross_revenue,
  anticipated_lock_in_date, created_by, creation_date, last_updated_by, last_update_date)
SELECT s.num, s.name, s.lname, s.formal, ss.lookup_id, st.lookup_id, ct.lookup_id, so.lookup_id, pr.lookup_id, s.filed,
  s.url, s.owner, s.odds, s.worth, s.structured, s.structured * 0.04, s.lockin, s.owner, s.filed, s.owner, s.filed + INTERVAL 30 DAY
FROM (
  SELECT 1001 num, 'Walker v. Atlantic' name, 'James Walker v. Atlantic Casualty Insurance' lname, 'CA-2024-0314' formal,
    'Open' status, 'Negotiation' stage, 'Structured Settlement' ctype, 'Attorney' source, 'High' priority, DATE('2024-03-14') filed,
    'http://www.example.com/cases/1001' url, 3 owner, 75 odds, 250000 worth, 120000 structured, DATE('2025-02-01') lockin
  UNION ALL SELECT 1002, 'Brooks Estate', 'Estate of Nancy Brooks', 'CA-2024-0602', 'Open', 'Prospect', 'LOP', 'Referral',
    'Medium', '2024-06-02', '', 4, 50, 80000, 40000, '0000-00-00'
  UNION ALL SELECT 1003, 'Denton Trucking', 'Walker v. Denton Trucking Co.', 'CA-2023-1120', 'Pending', 'Locked-In',
    'Structured Settlement', 'Attorney', 'High', '2023-11-20', '', 3, 90, 500000, 300000, '2024-01-15'
  UNION ALL SELECT 1004, 'Harbor Slip and Fall', 'Price v. Harbor Marina', 'CA-2023-0109', 'Closed', 'Funded', 'Workers Comp',
    'Web', 'Low', '2023-01-09', '', 4, 100, 60000, 45000, '2023-03-01'
  UNION ALL SELECT 1005, 'Miles Workers Comp', 'Miles v. Sterling Structures', '', 'Closed', 'Case-Lost', 'Workers Comp',
    'Referral', 'Low', '2022-08-15', '', 3, 10, 30000, 0, '0000-00-00'
  UNION ALL SELECT 1006, 'Carter Med Mal', 'Brooks v. Bayside Medical Center', 'CA-2024-0930', 'Pending', 'Negotiation',
    'Structured Settlement', 'Attorney', 'Medium', '2024-09-30', '', 2, 60, 750000, 400000, '2025-06-30'
  UNION ALL SELECT 1007, 'Price Auto Claim', 'Brooks v. Price', '', 'Open', 'Prospect', 'LOP', 'Web', 'High', '2025-01-05',
    '', 4, 25, 45000, 20000, '0000-00-00'
) s
  JOIN ms_lookup ss ON ss.lookup_type = 'STATUS' AND ss.lookup_value = s.status
  JOIN ms_lookup st ON st.lookup_type = 'STAGE' AND st.lookup_value = s.stage
  JOIN ms_lookup ct ON ct.lookup_type = 'CASE_TYPE' AND ct.lookup_value = s.ctype
  JOIN ms_lookup so ON so.lookup_type = 'SOURCES' AND so.lookup_value = s.source
  JOIN ms_lookup pr ON pr.lookup_type = 'CASE_PRIORITY' AND pr.lookup_value = s.priority
ORDER BY s.num;

INSERT INTO ms_case_contact (case_id, contact_id, primary_flag, case_role, created_by, creation_date)
SELECT cs.case_id, c.contact_id, s.pf, r.lookup_id, cs.case_owner, cs.creation_date
FROM (
  SELECT 1001 num, 'James' fname, 'Walker' lname, 'Y' pf, 'Claimant' role
  UNION ALL SELECT 1001, 'Michael', 'Carter', 'N', 'Plaintiff Attorney' UNION ALL SELECT 1001, 'Susan', 'Price', 'N', 'Case-Adjuster'
  UNION ALL SELECT 1001, 'Robert', 'Sterling', 'N', NULL
  UNION ALL SELECT 1002, 'Nancy', 'Brooks', 'Y', 'Claimant' UNION ALL SELECT 1002, 'Paul', 'Denton', 'N', 'Plaintiff Attorney'
  UNION ALL SELECT 1002, 'Linda', 'Hayes', 'N', NULL
  UNION ALL SELECT 1003, 'Paul', 'Denton', 'Y', 'Plaintiff Attorney' UNION ALL SELECT 1003, 'James', 'Walker', 'N', 'Claimant'
  UNION ALL SELECT 1003, 'Robert', 'Sterling', 'N', NULL
  UNION ALL SELECT 1004, 'Susan', 'Price', 'Y', 'Case-Adjuster' UNION ALL SELECT 1004, 'Linda', 'Hayes', 'N', NULL
  UNION ALL SELECT 1005, 'Karen', 'Miles', 'Y', 'Claimant'
  UNION ALL SELECT 1006, 'Michael', 'Carter', 'Y', 'Plaintiff Attorney' UNION ALL SELECT 1006, 'Nancy', 'Brooks', 'N', 'Claimant'
  UNION ALL SELECT 1006, 'Susan', 'Price', 'N', 'Case-Adjuster' UNION ALL SELECT 1006, 'Robert', 'Sterling', 'N', NULL
  UNION ALL SELECT 1007, 'Susan', 'Price', 'Y', 'Case-Adjuster' UNION ALL SELECT 1007, 'Nancy', 'Brooks', 'N', 'Claimant'
) s
  JOIN ms_cases cs ON cs.case_number = s.num
  JOIN ms_contact c ON c.fname = s.fname AND c.lname = s.lname
  LEFT JOIN ms_lookup r ON r.lookup_type = 'CASE_ROLE' AND r.lookup_value = s.role;

INSERT INTO ms_case_document_header (case_id, created_by, creation_date)
SELECT case_id, created_by, creation_date FROM ms_cases WHERE case_number BETWEEN 1001 AND 1007;

INSERT INTO ms_lop_case_headers (case_id, insurance_amount, funding_form_attorney, lien_form_attorney, lien_form_patient,
  lien_form_nl_auth, uw_form_nl_authorized, accident_report, eval_submitted_attorney, eval_completed, created_by, creation_date)
SELECT case_id, 25000, 'Y', 'Y', 'N', 'N', 'Y', 'Y', 'N', 'N', case_owner, creation_date FROM ms_cases WHERE case_number = 1002;

INSERT INTO case_data (case_id, loss_date, accident_location, estate, trust_guardian, medicare, mediation_date, lien_resolution,
  cms_approved, demand_amt, offer_amt, created_by, creation_date)
SELECT case_id, '2023-07-04', 'I-95, Miami', 'No', 0, 'No', '2024-11-12', 'Pending', 'No', 300000, 180000, case_owner, creation_date
FROM ms_cases WHERE case_number = 1001;

INSERT INTO ms_case_financial_company (case_id, company_id, premium_reviceived_date, commission_received_date, policy_due_date,
  policy_received_id, annuity_funding_date, created_by, creation_date)
SELECT cs.case_id, s.company, s.premium, s.commission, s.due, s.policy, s.funded, cs.case_owner, cs.creation_date
FROM (
  SELECT 1003 num, 1 company, DATE('2024-02-20') premium, DATE('2024-03-25') commission, DATE('2024-05-20') due, 197 policy,
    DATE('2024-02-15') funded
  UNION ALL SELECT 1003, 2, '2024-02-22', NULL, '2024-05-22', 198, '2024-02-15'
  UNION ALL SELECT 1004, 3, '2023-03-10', '2023-04-12', '2023-06-10', 197, '2023-03-05'
) s JOIN ms_cases cs ON cs.case_number = s.num;

INSERT INTO ms_invoice_details (case_id, company_id, quickbook_reconciliation, case_reference_no, invoice_date, invoice_amount,
  check_no, check_date, commission_received, created_by, creation_date)
SELECT cs.case_id, s.company, s.qb, s.ref, s.inv_date, s.amount, s.check_no, s.check_date, s.received, cs.case_owner, cs.creation_date
FROM (
  SELECT 1003 num, 1 company, 'Yes' qb, 3001 ref, DATE('2024-03-01') inv_date, 6000 amount, 5521 check_no,
    DATE('2024-03-25') check_date, 'Y' received
  UNION ALL SELECT 1003, 2, 'No', 3002, '2024-03-01', 6000, 0, '0000-00-00', 'N'
  UNION ALL SELECT 1004, 3, 'Yes', 3003, '2023-03-20', 1800, 4410, '2023-04-12', 'Y'
) s JOIN ms_cases cs ON cs.case_number = s.num;

-- ==== Claimants and annuities ====
-- Claimants (annuitants), their payees and beneficiaries are contacts with one ms_annuitant row
-- each on the case; payees and beneficiaries point at their annuitant's contact. An annuity is
-- one header, one annuitant and one details row.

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

-- ==== broker reports, broker commissions and activity tracking ====
-- Relies on the annuity (ms_annuity_header/_annuitant/_details) and ms_case_financial_company
-- tables, ms_tracking, the tracking procedures and the report functions of the annuity and case
-- sections; fun_get_broker_commission_percent reads ms_user_commission below.
-- Broker commission history: the rate in force at a date is the latest row started on or before
-- it; a rate ends when the next one starts.
CREATE TABLE ms_user_commission (
  user_commission_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  agent_id INT NOT NULL,
  commission DOUBLE NOT NULL,
  start_date DATE NOT NULL,
  created_by INT,
  creation_date DATETIME
);

DELIMITER $$

-- Brokers with their current rate: HIGH (executives) sees every group, LOW only userGroup; the
-- group managers (level meaning 100) are left out, as in Users.getUsersCSVinGroup.
CREATE PROCEDURE sp_get_user_commission(IN userLevel VARCHAR(10), IN userGroup INT)
BEGIN
  SELECT u.user_id, CONCAT(u.first_name, ' ', u.last_name) AS name,
    IFNULL((SELECT uc.commission FROM ms_user_commission uc WHERE uc.agent_id = u.user_id
            ORDER BY uc.start_date DESC, uc.user_commission_id DESC LIMIT 1), 0) AS commission
  FROM app_UADData.ws_users u
  WHERE u.active = 'Y' AND u.user_id IN
    (SELECT ug.user_id FROM app_UADData.ws_user_groups ug JOIN app_UADData.ws_lookup l ON l.lookup_id = ug.group_level
     WHERE l.lookup_meaning <> 100 AND (userLevel = 'HIGH' OR ug.group_id = userGroup))
  ORDER BY name;
END$$

CREATE PROCEDURE sp_save_user_commission(IN agentId INT, IN commission DOUBLE, IN userId INT)
BEGIN
  INSERT INTO ms_user_commission (agent_id, commission, start_date, created_by, creation_date)
  VALUES (agentId, commission, CURDATE(), userId, NOW());
END$$

CREATE PROCEDURE sp_get_agent_comm_history(IN brokerId INT)
BEGIN
  SELECT uc.user_commission_id, uc.commission, uc.start_date,
    (SELECT MIN(n.start_date) FROM ms_user_commission n WHERE n.agent_id = uc.agent_id
     AND (n.start_date > uc.start_date OR (n.start_date = uc.start_date AND n.user_commission_id > uc.user_commission_id))) AS end_date,
    app_UADData.fun_get_user_name_by_id(uc.created_by) AS changed_by, uc.creation_date
  FROM ms_user_commission uc
  WHERE uc.agent_id = brokerId
  ORDER BY uc.start_date DESC, uc.user_commission_id DESC;
END$$

DELIMITER ;

-- Seed: brokers' rates (user 3's changes on 2019-12-01) and cases 5001-5008 for the broker
-- reports: fixed dates in Oct-Dec 2019 for the reports that take a date range, dates around
-- today for the late/due reports. Owners 2 and 3 are group 1, owner 4 group 2.
INSERT INTO ms_user_commission (agent_id, commission, start_date, created_by, creation_date) VALUES
  (2, 40, '2010-01-01', 1, '2010-01-01'),
  (3, 50, '2010-01-01', 1, '2010-01-01'),
  (3, 60, '2019-12-01', 1, '2019-12-01'),
  (4, 45, '2010-01-01', 1, '2010-01-01');

CREATE TEMPORARY TABLE tmp_report_seed (
  case_number INT, case_name VARCHAR(100), owner INT, stage VARCHAR(50), odds DOUBLE, worth DOUBLE,
  anticipated DATE, created DATETIME, updated DATETIME, fname VARCHAR(50), lname VARCHAR(50),
  company_id INT, lock_in DATE, funding DATE, premium1 DOUBLE, premium2 DOUBLE, first_pay DATE,
  premium_received DATE, commission_received DATE, policy_due DATE, policy_received_id INT);

INSERT INTO tmp_report_seed VALUES
  (5001, 'Rpt Locked A', 3, 'Funded', 0.9, 200000, '2019-11-01', '2019-10-15', '2019-12-10', 'Ada', 'Rptlocked',
   1, '2019-11-05', '2019-11-25', 100000, 50000, '2019-12-01', '2019-11-28', '2019-12-10', NULL, 0),
  (5002, 'Rpt Locked B', 2, 'Locked-In', 0.8, 90000, '2019-12-01', '2019-11-20', '2019-12-02', 'Ben', 'Rptlatefund',
   2, '2019-12-02', '2019-12-20', 80000, NULL, '2020-01-15', NULL, NULL, NULL, 0),
  (5003, 'Rpt Locked C', 4, 'Funded', 0.7, 70000, '2019-11-15', '2019-11-12', '2019-12-15', 'Cy', 'Rptothergroup',
   3, '2019-11-10', '2019-11-30', 70000, NULL, '2019-12-20', '2019-12-05', '2019-12-15', NULL, 0),
  (5004, 'Rpt Lost', 3, 'Case-Lost', 0.5, 60000, '2020-02-01', '2019-09-10', '2019-11-18', 'Dee', 'Rptlost',
   4, '0000-00-00', '0000-00-00', 60000, NULL, '2020-03-01', NULL, NULL, NULL, 0),
  (5005, 'Rpt Late Commission', 3, 'Funded', 0.9, 50000, CURDATE() - INTERVAL 95 DAY, NOW() - INTERVAL 100 DAY, NOW(), 'Eve', 'Rptlatecomm',
   1, CURDATE() - INTERVAL 90 DAY, CURDATE() - INTERVAL 70 DAY, 50000, NULL, CURDATE() - INTERVAL 40 DAY,
   CURDATE() - INTERVAL 60 DAY, NULL, CURDATE() - INTERVAL 120 DAY, 198),
  (5006, 'Rpt Commission Due', 2, 'Funded', 0.9, 30000, CURDATE() - INTERVAL 45 DAY, NOW() - INTERVAL 50 DAY, NOW(), 'Fay', 'Rptcommdue',
   2, CURDATE() - INTERVAL 40 DAY, CURDATE() - INTERVAL 20 DAY, 30000, NULL, CURDATE() + INTERVAL 10 DAY,
   CURDATE() - INTERVAL 10 DAY, NULL, NULL, 0),
  (5007, 'Rpt Funding Due', 3, 'Locked-In', 0.95, 20000, CURDATE() - INTERVAL 5 DAY, NOW() - INTERVAL 30 DAY, NOW(), 'Gus', 'Rptfunddue',
   3, CURDATE() - INTERVAL 5 DAY, CURDATE() + INTERVAL 10 DAY, 20000, NULL, CURDATE() + INTERVAL 40 DAY, NULL, NULL, NULL, 0),
  (5008, 'Rpt Funded D', 2, 'Funded', 1, 40000, '2019-09-01', '2019-08-01', '2019-11-05', 'Hal', 'Rptfunded',
   4, '2019-10-10', '2019-10-20', 40000, NULL, '2020-03-01', '2019-10-25', '2019-11-05', NULL, 0);

INSERT INTO ms_contact (fname, mname, lname, contact_type_id, access, created_by, creation_date)
  SELECT s.fname, '', s.lname, l.lookup_id, 'PUBLIC', s.owner, s.created
  FROM tmp_report_seed s JOIN ms_lookup l ON l.lookup_type = 'CONTACT_TYPE' AND l.lookup_value = 'Claimant';

INSERT INTO ms_cases (case_number, case_name, circuit_court_id, case_stage_id, filing_date, case_owner, odds, case_worth,
    structured_amount, anticipated_lock_in_date, created_by, creation_date, last_updated_by, last_update_date)
  SELECT s.case_number, s.case_name, 0, l.lookup_id, DATE(s.created), s.owner, s.odds, s.worth, s.worth, s.anticipated,
    s.owner, s.created, s.owner, s.updated
  FROM tmp_report_seed s JOIN ms_lookup l ON l.lookup_type = 'STAGE' AND l.lookup_value = s.stage;

INSERT INTO ms_case_contact (case_id, contact_id, primary_flag, case_role, created_by, creation_date)
  SELECT cs.case_id, c.contact_id, 'Y', l.lookup_id, s.owner, s.created
  FROM tmp_report_seed s JOIN ms_cases cs ON cs.case_number = s.case_number JOIN ms_contact c ON c.lname = s.lname
    JOIN ms_lookup l ON l.lookup_type = 'CASE_ROLE' AND l.lookup_value = 'Claimant';

INSERT INTO ms_annuity_header (case_id, created_by, creation_date)
  SELECT cs.case_id, s.owner, s.created FROM tmp_report_seed s JOIN ms_cases cs ON cs.case_number = s.case_number;

INSERT INTO ms_annuity_annuitant (annuity_header_id, contact_id, company_id, funding_date, lock_in_date, created_by, creation_date)
  SELECT h.annuity_header_id, c.contact_id, s.company_id, s.funding, s.lock_in, s.owner, s.created
  FROM tmp_report_seed s JOIN ms_cases cs ON cs.case_number = s.case_number
    JOIN ms_annuity_header h ON h.case_id = cs.case_id JOIN ms_contact c ON c.lname = s.lname;

INSERT INTO ms_annuity_details (annuity_header_id, annuity_type, payment_mode, first_pay_date, premium, created_by, creation_date)
  SELECT h.annuity_header_id, 'Life', 'Monthly', s.first_pay, s.premium1, s.owner, s.created
  FROM tmp_report_seed s JOIN ms_cases cs ON cs.case_number = s.case_number JOIN ms_annuity_header h ON h.case_id = cs.case_id
  UNION ALL
  SELECT h.annuity_header_id, 'Period Certain', 'Monthly', s.first_pay, s.premium2, s.owner, s.created
  FROM tmp_report_seed s JOIN ms_cases cs ON cs.case_number = s.case_number JOIN ms_annuity_header h ON h.case_id = cs.case_id
  WHERE s.premium2 IS NOT NULL;

INSERT INTO ms_case_financial_company (case_id, company_id, premium_reviceived_date, commission_received_date, policy_due_date,
    policy_received_id, annuity_funding_date, created_by, creation_date)
  SELECT cs.case_id, s.company_id, s.premium_received, s.commission_received, s.policy_due, s.policy_received_id, s.funding,
    s.owner, s.created
  FROM tmp_report_seed s JOIN ms_cases cs ON cs.case_number = s.case_number;

DROP TEMPORARY TABLE tmp_report_seed;

-- Case saves tracked in the 2019 range, for the cases-actively-worked report.
INSERT INTO ms_tracking (table_name, primary_column, primary_column_value, action_type, created_by, creation_date) VALUES
  ('case_form', 'case_number', 5001, 'UPDATE', 3, '2019-11-12 10:00:00'),
  ('case_form', 'case_number', 5002, 'UPDATE', 2, '2019-12-03 11:00:00'),
  ('case_form', 'case_number', 5003, 'UPDATE', 4, '2019-11-20 09:00:00');
