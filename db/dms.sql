-- app_DMS: case and contact document folders, documents and closing documents.

CREATE TABLE ms_cases_detail (
  case_details_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  contact_id INT,
  software_id INT,
  software_case_id INT,
  case_details INT,
  case_name VARCHAR(200),
  created_by INT,
  creation_date DATETIME
);

CREATE TABLE ms_document (
  document_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_details_id INT NOT NULL,
  document_name VARCHAR(200),
  hidden_document_name VARCHAR(255),
  notes TEXT,
  versions VARCHAR(20),
  file_name VARCHAR(255),
  category_id INT,
  templates_id INT NULL,
  created_by INT,
  creation_date DATETIME,
  end_date DATE NULL
);

-- ==== Contact documents (issue 4) ====
-- A contact's documents hang from its own ms_cases_detail row (software_case_id 0); the file is on
-- the FTP server under BRILETEC_FTP_PATH + contact id + "/DRAFT|FINAL/" + hidden_document_name.

DELIMITER $$

CREATE PROCEDURE sp_get_document_by_contact_id(IN contactId INT)
BEGIN
  SELECT d.document_id, d.category_id, d.document_name, d.file_name, d.notes, d.versions,
         CONCAT(u.first_name, ' ', u.last_name) AS creator, d.creation_date, d.hidden_document_name,
         d.templates_id, cd.software_id, cd.case_details, cd.contact_id
  FROM ms_document d JOIN ms_cases_detail cd ON cd.case_details_id = d.case_details_id
  LEFT JOIN app_UADData.ws_users u ON u.user_id = d.created_by
  WHERE cd.contact_id = contactId AND IFNULL(cd.software_case_id, 0) = 0 AND d.end_date IS NULL
  ORDER BY d.category_id, d.document_name, d.document_id;
END$$

DELIMITER ;

INSERT INTO ms_cases_detail (contact_id, software_id, software_case_id, case_details, case_name, created_by, creation_date)
VALUES (1, 1, 0, 0, 'Robert Sterling', 1, NOW());
INSERT INTO ms_document (case_details_id, document_name, hidden_document_name, notes, versions, file_name, category_id, created_by, creation_date)
VALUES (LAST_INSERT_ID(), 'Broker Agreement', 'broker_agreement_1.txt', 'Signed broker agreement', '1', 'Broker Agreement.txt', 1, 1, NOW());
