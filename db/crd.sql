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

-- ==== broker reports, broker commissions and activity tracking (issue 10) ====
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
