-- dev_qt: quote requests for the quote engine and the reports it produced.

-- ==== Quoting ====
-- A quote request is a process with its claimants (clients), their benefits, report options and
-- rated ages per life company ("software"); the request is queued in qt_engine_scheduling for the
-- quote engine (a server outside the program), which writes qt_reports and uploads the files to
-- the FTP server under QT_FTP_PATH + process id + "/Quotes/".

CREATE TABLE qt_lookup (
  lookup_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  lookup_type VARCHAR(50) NOT NULL,
  lookup_value VARCHAR(100) NOT NULL
);

CREATE TABLE qt_software (
  software_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  application_name VARCHAR(100) NOT NULL
);

CREATE TABLE qt_process (
  process_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_name VARCHAR(200) NOT NULL,
  case_key VARCHAR(100) NOT NULL,
  case_number INT NOT NULL,
  attorney_name VARCHAR(200) NULL,
  quote_date DATE NOT NULL,
  purchase_date DATE NOT NULL,
  total_budget DOUBLE NOT NULL,
  assignment_fee CHAR(1) NOT NULL,
  reprocess_id INT NOT NULL DEFAULT 0,
  broker_id INT NOT NULL DEFAULT 0,
  from_sq CHAR(1) NOT NULL,
  created_by INT NOT NULL,
  creation_date DATETIME NOT NULL,
  KEY (case_number)
);

CREATE TABLE qt_client_details (
  client_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  process_id INT NOT NULL,
  serial_number INT NOT NULL,
  first_name VARCHAR(100) NOT NULL,
  middle_name VARCHAR(100),
  last_name VARCHAR(100) NOT NULL,
  gender VARCHAR(10) NOT NULL,
  date_of_birth DATE NOT NULL,
  contract_age INT NOT NULL,
  rated_age INT NOT NULL,
  amount DOUBLE NOT NULL,
  percentage DOUBLE NOT NULL,
  created_by INT NOT NULL,
  creation_date DATETIME NOT NULL,
  KEY (process_id)
);

CREATE TABLE qt_benefit_details (
  benefit_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  process_id INT NOT NULL,
  client_id INT NOT NULL,
  benefit_type VARCHAR(50) NOT NULL,
  input_type VARCHAR(50) NOT NULL,
  solve_percentage DOUBLE NOT NULL,
  input_amount DOUBLE NOT NULL,
  payment_mode VARCHAR(50),
  begining_date DATE NOT NULL,
  through_date DATE NOT NULL,
  cer_year INT NOT NULL,
  cer_month INT NOT NULL,
  inc_mode VARCHAR(20),
  inc_percentage DOUBLE NOT NULL,
  solve_flag CHAR(1),
  benefit_solve_flag CHAR(1),
  created_by INT NOT NULL,
  creation_date DATETIME NOT NULL,
  KEY (process_id)
);

CREATE TABLE qt_report_options (
  process_id INT NOT NULL PRIMARY KEY,
  stand_quote CHAR(1) NOT NULL,
  markt_analysis CHAR(1) NOT NULL,
  quote_details CHAR(1) NOT NULL,
  irr CHAR(1) NOT NULL,
  irr1 CHAR(1) NOT NULL,
  irr1value DOUBLE NOT NULL,
  life_e_report CHAR(1) NOT NULL,
  report_format CHAR(1) NOT NULL,
  consolidate_pdf_options CHAR(1) NOT NULL,
  created_by INT NOT NULL,
  creation_date DATETIME NOT NULL
);

CREATE TABLE qt_rated_age (
  process_id INT NOT NULL,
  client_id INT NOT NULL,
  software_id INT NOT NULL,
  rated_age INT NOT NULL,
  PRIMARY KEY (client_id, software_id)
);

-- status: SCHEDULED when requested; the engine sets RUNNING, then COMPLETED or FAILED.
CREATE TABLE qt_engine_scheduling (
  schedule_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  process_id INT NOT NULL UNIQUE,
  status VARCHAR(20) NOT NULL,
  scheduled_date DATETIME NOT NULL
);

CREATE TABLE qt_reports (
  report_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  process_id INT NOT NULL,
  client_id INT NOT NULL,
  software_id INT NOT NULL,
  report_name VARCHAR(200) NOT NULL,
  report_path VARCHAR(255) NOT NULL,
  report_format CHAR(1) NOT NULL,
  KEY (process_id)
);

DELIMITER $$

CREATE PROCEDURE sp_get_quote_list_by_case_num(IN caseNumber INT)
BEGIN
  SELECT p.process_id, p.case_key, p.total_budget, p.creation_date, IFNULL(s.status, '') AS quote_result
  FROM qt_process p LEFT JOIN qt_engine_scheduling s ON s.process_id = p.process_id
  WHERE p.case_number = caseNumber
  ORDER BY p.process_id DESC;
END$$

CREATE PROCEDURE sp_get_life_company_list()
BEGIN
  SELECT software_id, application_name FROM qt_software ORDER BY application_name;
END$$

CREATE PROCEDURE sp_get_lookup_value_by_type(IN lookupType VARCHAR(50))
BEGIN
  SELECT lookup_id, lookup_value FROM qt_lookup WHERE lookup_type = lookupType ORDER BY lookup_id;
END$$

CREATE PROCEDURE sp_get_process_details(IN processId INT)
BEGIN
  SELECT * FROM qt_process WHERE process_id = processId;
END$$

CREATE PROCEDURE sp_get_client_details_by_process_id(IN processId INT)
BEGIN
  SELECT * FROM qt_client_details WHERE process_id = processId ORDER BY serial_number;
END$$

CREATE PROCEDURE sp_get_benefit_details_by_process_id(IN processId INT)
BEGIN
  SELECT * FROM qt_benefit_details WHERE process_id = processId ORDER BY benefit_id;
END$$

CREATE PROCEDURE sp_get_rated_age_by_client_id(IN clientId INT)
BEGIN
  SELECT r.software_id, s.application_name, r.rated_age
  FROM qt_rated_age r JOIN qt_software s ON s.software_id = r.software_id
  WHERE r.client_id = clientId ORDER BY s.application_name;
END$$

CREATE PROCEDURE sp_get_qt_reports(IN processID INT)
BEGIN
  SELECT CONCAT_WS(' ', c.first_name, c.last_name) AS name, s.application_name, r.report_name,
         r.client_id, r.report_path, r.report_format
  FROM qt_reports r
  LEFT JOIN qt_client_details c ON c.client_id = r.client_id
  LEFT JOIN qt_software s ON s.software_id = r.software_id
  WHERE r.process_id = processID ORDER BY r.report_id;
END$$

CREATE PROCEDURE sp_insert_qt_start_process(IN pcase_name VARCHAR(200), IN pcase_key VARCHAR(100),
  IN pcreated_by INT, IN pattorney_name VARCHAR(200), IN pcase_number INT, IN pquote_date DATE,
  IN ppurchase_date DATE, IN ptotal_budget DOUBLE, IN passignment_fee CHAR(1), IN preprocess_id INT,
  IN pbroker_id INT, IN pfrom_sq CHAR(1))
BEGIN
  INSERT INTO qt_process (case_name, case_key, case_number, attorney_name, quote_date, purchase_date,
    total_budget, assignment_fee, reprocess_id, broker_id, from_sq, created_by, creation_date)
  VALUES (pcase_name, pcase_key, pcase_number, pattorney_name, pquote_date, ppurchase_date,
    ptotal_budget, passignment_fee, preprocess_id, pbroker_id, pfrom_sq, pcreated_by, NOW());
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE sp_insert_qt_client_details(IN pprocess_id INT, IN pfirst_name VARCHAR(100),
  IN pcreated_by INT, IN pmiddle_name VARCHAR(100), IN plast_name VARCHAR(100), IN pgender VARCHAR(10),
  IN pdate_of_birth DATE, IN pcontract_age INT, IN prated_age INT, IN pamount DOUBLE,
  IN ppercentage DOUBLE, IN pserial_number INT)
BEGIN
  INSERT INTO qt_client_details (process_id, serial_number, first_name, middle_name, last_name, gender,
    date_of_birth, contract_age, rated_age, amount, percentage, created_by, creation_date)
  VALUES (pprocess_id, pserial_number, pfirst_name, pmiddle_name, plast_name, pgender,
    pdate_of_birth, pcontract_age, prated_age, pamount, ppercentage, pcreated_by, NOW());
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE sp_insert_benefit_details(IN pprocess_id INT, IN pclient_id INT, IN pcreated_by INT,
  IN pbenefit_type VARCHAR(50), IN pinput_type VARCHAR(50), IN psolve_percentage DOUBLE,
  IN pinput_amout DOUBLE, IN ppayment_mode VARCHAR(50), IN pbegining_date DATE, IN pthrough_date DATE,
  IN pcer_year INT, IN pcer_month INT, IN pinc_mode VARCHAR(20), IN pinc_percentage DOUBLE,
  IN psolve_flag CHAR(1), IN pbenefit_solve_flag CHAR(1))
BEGIN
  INSERT INTO qt_benefit_details (process_id, client_id, benefit_type, input_type, solve_percentage,
    input_amount, payment_mode, begining_date, through_date, cer_year, cer_month, inc_mode,
    inc_percentage, solve_flag, benefit_solve_flag, created_by, creation_date)
  VALUES (pprocess_id, pclient_id, pbenefit_type, pinput_type, psolve_percentage, pinput_amout,
    ppayment_mode, pbegining_date, pthrough_date, pcer_year, pcer_month, pinc_mode, pinc_percentage,
    psolve_flag, pbenefit_solve_flag, pcreated_by, NOW());
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE sp_insert_report_options(IN pprocess_id INT, IN pstand_quote CHAR(1),
  IN pmarkt_analysis CHAR(1), IN pquote_details CHAR(1), IN pirr CHAR(1), IN pirr1 CHAR(1),
  IN pcreated_by INT, IN pirr1value DOUBLE, IN plife_e_report CHAR(1), IN preport_format CHAR(1),
  IN pconsolidate_pdf_options CHAR(1))
BEGIN
  INSERT INTO qt_report_options (process_id, stand_quote, markt_analysis, quote_details, irr, irr1,
    irr1value, life_e_report, report_format, consolidate_pdf_options, created_by, creation_date)
  VALUES (pprocess_id, pstand_quote, pmarkt_analysis, pquote_details, pirr, pirr1, pirr1value,
    plife_e_report, preport_format, pconsolidate_pdf_options, pcreated_by, NOW());
END$$

CREATE PROCEDURE sp_insert_rated_age(IN processID INT, IN clientID INT, IN softwareID INT, IN ratedAge INT)
BEGIN
  INSERT INTO qt_rated_age (process_id, client_id, software_id, rated_age)
  VALUES (processID, clientID, softwareID, ratedAge);
END$$

CREATE PROCEDURE sp_insert_engine_scheduling(IN processID INT)
BEGIN
  INSERT INTO qt_engine_scheduling (process_id, status, scheduled_date) VALUES (processID, 'SCHEDULED', NOW());
END$$

DELIMITER ;

INSERT INTO qt_lookup (lookup_type, lookup_value) VALUES
  ('BENEFIT_TYPE', 'Life'), ('BENEFIT_TYPE', 'Period Certain'), ('BENEFIT_TYPE', 'Lump Sum'),
  ('BENEFIT_TYPE', 'Temp Life'), ('BENEFIT_TYPE', 'Joint Life'),
  ('INPUT_TYPE', 'Benefit'), ('INPUT_TYPE', 'Premium'),
  ('PAYMENT_MODE', 'Monthly'), ('PAYMENT_MODE', 'Quarterly'), ('PAYMENT_MODE', 'Semi-Annually'),
  ('PAYMENT_MODE', 'Annually'), ('PAYMENT_MODE', 'Lump Sum');

INSERT INTO qt_software (software_id, application_name) VALUES
  (1, 'Allied Life'), (2, 'Beacon Mutual'), (3, 'Cornerstone Annuity'), (4, 'Delta Assurance');

-- A finished process of case 1001 (quoted by the engine) whose report is on the FTP server as
-- db/ftp/QT/1/Quotes/Allied_Life_Standard_Quote.pdf.
INSERT INTO qt_process (process_id, case_name, case_key, case_number, quote_date, purchase_date,
  total_budget, assignment_fee, reprocess_id, broker_id, from_sq, created_by, creation_date) VALUES
  (1, 'Walker v. Atlantic', '1001', 1001, '2024-01-15', '2024-03-01', 250000, 'N', 0, 3, 'N', 3, '2024-01-15 10:00:00');
INSERT INTO qt_client_details (client_id, process_id, serial_number, first_name, middle_name, last_name,
  gender, date_of_birth, contract_age, rated_age, amount, percentage, created_by, creation_date) VALUES
  (1, 1, 1, 'Sam', '', 'Seed', 'Male', '1970-06-01', 53, 58, 250000, 100, 3, '2024-01-15 10:00:00');
INSERT INTO qt_benefit_details (process_id, client_id, benefit_type, input_type, solve_percentage,
  input_amount, payment_mode, begining_date, through_date, cer_year, cer_month, inc_mode,
  inc_percentage, solve_flag, benefit_solve_flag, created_by, creation_date) VALUES
  (1, 1, 'Life', 'Premium', 100, 250000, 'Monthly', '2024-04-01', '2044-03-01', 20, 0, '', 0, 'Y', 'Y', 3, '2024-01-15 10:00:00');
INSERT INTO qt_report_options VALUES (1, 'Y', 'N', 'N', 'N', 'N', 0, 'N', 'P', 'N', 3, '2024-01-15 10:00:00');
INSERT INTO qt_rated_age VALUES (1, 1, 1, 58), (1, 1, 2, 60), (1, 1, 3, 58), (1, 1, 4, 61);
INSERT INTO qt_engine_scheduling (process_id, status, scheduled_date) VALUES (1, 'COMPLETED', '2024-01-15 10:00:00');
INSERT INTO qt_reports (process_id, client_id, software_id, report_name, report_path, report_format) VALUES
  (1, 1, 1, 'Allied_Life_Standard_Quote', '/QT/1/Quotes/', 'P');
