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

-- ==== document upload: case folders, documents, versions and uploaded closing documents ====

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

-- ==== The case window: documents of a case, closing documents ====
-- Closing-document types are the CRD lookup rows of type DOCUMENT_TYPE (app_crdcom.ms_lookup).

DELIMITER $$

-- The case's live documents, grouped by category for the grid's DRAFT/FINAL headers.
CREATE PROCEDURE sp_get_document_list_by_case_id(IN caseId INT)
BEGIN
  SELECT d.category_id, d.document_name, d.file_name, d.notes, d.versions,
    IFNULL(CONCAT(u.first_name, ' ', u.last_name), '') AS creator, d.creation_date, d.hidden_document_name, d.document_id,
    d.templates_id, c.software_id, c.case_details
  FROM ms_document d
    JOIN ms_cases_detail c ON c.case_details_id = d.case_details_id
    LEFT JOIN app_UADData.ws_users u ON u.user_id = d.created_by
  WHERE c.software_case_id = caseId AND (d.end_date IS NULL OR d.end_date = '0000-00-00')
  ORDER BY d.category_id, d.document_name, d.document_id;
END$$

CREATE PROCEDURE sp_delete_document_by_id(IN docId INT, IN userId INT)
BEGIN
  UPDATE ms_document SET end_date = CURDATE() WHERE document_id = docId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

-- One row per closing-document type, with the case's uploaded document of that type when there
-- is one (its latest file in the upload's folder; fileName is the stored FTP name).
CREATE PROCEDURE sp_get_closing_document_by_case_id(IN caseId INT)
BEGIN
  SELECT l.lookup_value, IFNULL(d.notes, '') AS NOTE, u.received_date, IFNULL(u.completed, '0') AS completed, u.sent_date,
    IFNULL(u.case_details_id, 0) AS case_details_id, IFNULL(d.hidden_document_name, '') AS fileName,
    l.lookup_id AS uploading_document_type_id, IFNULL(u.uploading_doc_id, 0) AS uploading_doc_id
  FROM app_crdcom.ms_lookup l
    LEFT JOIN ms_uploading_document u ON u.uploading_document_type_id = l.lookup_id AND u.case_id = caseId
      AND (u.end_date IS NULL OR u.end_date = '0000-00-00')
    LEFT JOIN ms_document d ON d.document_id = (SELECT MAX(x.document_id) FROM ms_document x
      WHERE x.case_details_id = u.case_details_id AND (x.end_date IS NULL OR x.end_date = '0000-00-00'))
  WHERE l.lookup_type = 'DOCUMENT_TYPE'
  ORDER BY l.lookup_id;
END$$

-- completeStatus '1' (or 'Y') marks the document completed, anything else not. uploadingDocId is
-- the uploaded document's id or its folder (case_details_id), as the grid holds only the folder.
CREATE PROCEDURE sp_update_document_type_complete(IN caseId INT, IN userId INT, IN uploadingDocId INT, IN documentTypeId INT,
  IN completeStatus VARCHAR(5))
BEGIN
  UPDATE ms_uploading_document SET completed = IF(completeStatus IN ('1', 'Y', 'true'), '1', '0'),
    last_updated_by = userId, last_update_date = NOW()
  WHERE (uploading_doc_id = uploadingDocId OR case_details_id = uploadingDocId) AND case_id = caseId
    AND uploading_document_type_id = documentTypeId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

CREATE PROCEDURE sp_update_closing_doc_sent_date(IN caseDetailsId INT, IN userId INT, IN sentDate DATE)
BEGIN
  UPDATE ms_uploading_document SET sent_date = sentDate, last_updated_by = userId, last_update_date = NOW()
  WHERE case_details_id = caseDetailsId AND (end_date IS NULL OR end_date = '0000-00-00');
END$$

DELIMITER ;

-- ==== Contact documents ====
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
