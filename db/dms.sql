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

-- ==== document upload: case folders, documents, versions and uploaded closing documents (issue 6) ====

-- One row per closing document of a type uploaded for a case: case_details_id is the folder of
-- the latest upload (its ms_document row holds the stored FTP name); the type ids are CRD
-- ms_lookup rows of type DOCUMENT_TYPE.
CREATE TABLE ms_uploading_document (
  uploading_doc_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  case_details_id INT NOT NULL,
  uploading_document_type_id INT NOT NULL,
  case_id INT,
  contact_id INT,
  completed CHAR(1) NOT NULL DEFAULT '0',
  sent_date DATE NULL,
  received_date DATE NULL,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME,
  end_date DATE NULL
);

DELIMITER $$

-- The next version of a document name: 1 + the live documents of that name in the case's (or
-- contact's) folders.
CREATE FUNCTION fun_generate_document_version(caseId INT, contactId INT, documentName VARCHAR(200), docFor VARCHAR(10))
RETURNS INT READS SQL DATA
BEGIN
  RETURN 1 + (SELECT COUNT(*) FROM ms_document d JOIN ms_cases_detail c ON c.case_details_id = d.case_details_id
    WHERE d.document_name = documentName AND d.end_date IS NULL
      AND IF(docFor = 'CASE', c.software_case_id = caseId, c.contact_id = contactId AND c.software_case_id = 0));
END$$

CREATE PROCEDURE sp_Insertms_cases_detail(IN pcontact_id INT, IN psoftware_id INT, IN psoftware_case_id INT, IN pcase_details INT,
  IN pcreated_by INT, IN pcase_name VARCHAR(200), IN pcreation_date DATETIME)
BEGIN
  INSERT INTO ms_cases_detail (contact_id, software_id, software_case_id, case_details, case_name, created_by, creation_date)
  VALUES (pcontact_id, psoftware_id, psoftware_case_id, pcase_details, pcase_name, pcreated_by, pcreation_date);
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE sp_Insertms_document(IN pcase_details_id INT, IN pdocument_name VARCHAR(200), IN phidden_document_name VARCHAR(255),
  IN pnotes TEXT, IN pversions VARCHAR(20), IN pfile_name VARCHAR(255), IN pcategory_id INT, IN pcreation_date DATETIME, IN pcreated_by INT)
BEGIN
  INSERT INTO ms_document (case_details_id, document_name, hidden_document_name, notes, versions, file_name, category_id, created_by, creation_date)
  VALUES (pcase_details_id, pdocument_name, phidden_document_name, pnotes, pversions, pfile_name, pcategory_id, pcreated_by, pcreation_date);
END$$

CREATE FUNCTION fun_get_existing_uploading_doc_count(caseId INT, documentTypeId INT) RETURNS INT READS SQL DATA
BEGIN
  RETURN (SELECT COUNT(*) FROM ms_uploading_document
    WHERE case_id = caseId AND uploading_document_type_id = documentTypeId AND end_date IS NULL);
END$$

CREATE PROCEDURE sp_insert_uploading_doc(IN caseDetailsId INT, IN docTypeId INT, IN caseId INT, IN contactId INT, IN userId INT)
BEGIN
  INSERT INTO ms_uploading_document (case_details_id, uploading_document_type_id, case_id, contact_id, received_date,
    created_by, creation_date, last_updated_by, last_update_date)
  VALUES (caseDetailsId, docTypeId, caseId, contactId, CURDATE(), userId, NOW(), userId, NOW());
END$$

CREATE PROCEDURE sp_update_uploading_document(IN caseDetailsId INT, IN uploadingDocumentTypeId INT, IN caseId INT, IN userId INT)
BEGIN
  UPDATE ms_uploading_document SET case_details_id = caseDetailsId, received_date = CURDATE(),
    last_updated_by = userId, last_update_date = NOW()
  WHERE case_id = caseId AND uploading_document_type_id = uploadingDocumentTypeId AND end_date IS NULL;
END$$

DELIMITER ;
