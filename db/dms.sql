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

-- ==== The case window: documents of a case, closing documents (issue 7) ====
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
