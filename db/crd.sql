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

-- ==== Contacts: search, contact points, relationships, case and contact notes (issue 4) ====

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
