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
