-- app_UADData: users, groups and their lookups, tasks.
-- Passwords are stored as SHA-256 hashes.

CREATE TABLE ws_lookup (
  lookup_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  lookup_type VARCHAR(50) NOT NULL,
  lookup_value VARCHAR(100) NOT NULL,
  lookup_meaning VARCHAR(100) NOT NULL
);

CREATE TABLE ws_users (
  user_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  user_name VARCHAR(50) NOT NULL UNIQUE,
  password_hash CHAR(64) NOT NULL,
  first_name VARCHAR(50) NOT NULL,
  last_name VARCHAR(50) NOT NULL,
  user_role INT NOT NULL,
  active CHAR(1) NOT NULL DEFAULT 'Y'
);

CREATE TABLE ws_groups (
  group_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  group_name VARCHAR(100) NOT NULL
);

CREATE TABLE ws_user_groups (
  user_id INT NOT NULL,
  group_id INT NOT NULL,
  group_level INT NOT NULL,
  PRIMARY KEY (user_id, group_id)
);

CREATE TABLE ws_tasks (
  task_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  task_name VARCHAR(200) NOT NULL,
  task_desc TEXT,
  task_priority VARCHAR(20),
  assigned_by INT,
  assigned_to INT,
  task_creation_date DATETIME NOT NULL,
  task_due_date DATETIME,
  task_completion_date DATETIME NULL,
  case_id INT NULL,
  contact_id INT,
  task_status VARCHAR(20),
  percentage_complete INT,
  task_type_id INT,
  application_id INT,
  created_by INT,
  creation_date DATETIME,
  last_updated_by INT,
  last_update_date DATETIME
);

DELIMITER $$

CREATE PROCEDURE sp_validate_users(IN userName VARCHAR(50), IN userPassword VARCHAR(100))
BEGIN
  SELECT IFNULL((SELECT user_id FROM ws_users
                 WHERE user_name = userName AND password_hash = SHA2(userPassword, 256) AND active = 'Y'), 0) AS user_id;
END$$

CREATE FUNCTION fun_get_user_role(userId INT) RETURNS INT
READS SQL DATA
BEGIN
  RETURN (SELECT user_role FROM ws_users WHERE user_id = userId);
END$$

CREATE FUNCTION fun_get_user_name_by_id(userId INT) RETURNS VARCHAR(101)
READS SQL DATA
BEGIN
  RETURN (SELECT CONCAT(first_name, ' ', last_name) FROM ws_users WHERE user_id = userId);
END$$

CREATE PROCEDURE sp_get_user_groups_by_id(IN userId INT)
BEGIN
  SELECT g.group_id, g.group_name, ug.group_level
  FROM ws_user_groups ug JOIN ws_groups g ON g.group_id = ug.group_id
  WHERE ug.user_id = userId
  ORDER BY g.group_id;
END$$

DELIMITER ;

-- Group levels: a meaning of 100 marks the group's manager, left out of the group's broker list.
INSERT INTO ws_lookup (lookup_id, lookup_type, lookup_value, lookup_meaning) VALUES
  (1, 'GROUP_LEVEL', 'Manager', '100'),
  (2, 'GROUP_LEVEL', 'Member', '10');

INSERT INTO ws_groups (group_id, group_name) VALUES (1, 'East Office'), (2, 'West Office');

INSERT INTO ws_users (user_id, user_name, password_hash, first_name, last_name, user_role) VALUES
  (1, 'executive', SHA2('executive1', 256), 'Erin', 'Exec', 1),
  (2, 'admin', SHA2('admin1', 256), 'Adam', 'Admin', 2),
  (3, 'agent', SHA2('agent1', 256), 'Alice', 'Agent', 3),
  (4, 'agent2', SHA2('agent2', 256), 'Bob', 'Broker', 3);

INSERT INTO ws_user_groups (user_id, group_id, group_level) VALUES
  (1, 1, 1), (2, 1, 2), (3, 1, 2),
  (1, 2, 1), (4, 2, 2);

-- ==== Quoting: brokers of a group ====
DELIMITER $$

CREATE PROCEDURE sp_get_broker_list(IN groupId INT)
BEGIN
  SELECT u.user_id, CONCAT(u.first_name, ' ', u.last_name) AS name
  FROM ws_user_groups ug JOIN ws_users u ON u.user_id = ug.user_id
  WHERE ug.group_id = groupId AND u.active = 'Y'
  ORDER BY name;
END$$

DELIMITER ;

-- ==== The case window: case owners ====

DELIMITER $$

CREATE PROCEDURE sp_get_case_owners()
BEGIN
  SELECT user_id, CONCAT(first_name, ' ', last_name) AS name FROM ws_users WHERE active = 'Y' ORDER BY name;
END$$

DELIMITER ;

-- ==== Tasks of a case or a contact ====
-- Task types and statuses are CRD lookups (TASK_TYPE, TASK_STATUS; task_status holds the id as
-- text); case and contact names come from CRD. A contact task has no case: case_id stays NULL.

-- Every task with its type, status, people, case and contact as the task lists show them.
CREATE VIEW vw_tasks AS
  SELECT t.assigned_to AS assigned_to_id, t.task_id, t.task_name, t.task_desc, t.task_priority, tt.lookup_value AS taskType, ts.lookup_value AS taskStatus,
         CONCAT(ut.first_name, ' ', ut.last_name) AS assignedTo, CONCAT(ub.first_name, ' ', ub.last_name) AS assignedBy,
         t.task_creation_date, t.task_due_date,
         IFNULL(DATE_FORMAT(t.task_completion_date, '%Y-%m-%d %H:%i:%s'), '0000-00-00 00:00:00') AS task_completion_date,
         t.percentage_complete, t.case_id, t.contact_id, cs.case_name AS caseName, CONCAT_WS(' ', c.fname, c.lname) AS contactName
  FROM ws_tasks t
  LEFT JOIN app_crdcom.ms_lookup tt ON tt.lookup_id = t.task_type_id
  LEFT JOIN app_crdcom.ms_lookup ts ON ts.lookup_id = t.task_status
  LEFT JOIN ws_users ut ON ut.user_id = t.assigned_to
  LEFT JOIN ws_users ub ON ub.user_id = t.assigned_by
  LEFT JOIN app_crdcom.ms_cases cs ON cs.case_id = t.case_id
  LEFT JOIN app_crdcom.ms_contact c ON c.contact_id = t.contact_id;

DELIMITER $$

CREATE PROCEDURE sp_get_users_by_group_id(IN groupId INT)
BEGIN
  SELECT u.user_id, CONCAT(u.first_name, ' ', u.last_name) AS name
  FROM ws_user_groups ug JOIN ws_users u ON u.user_id = ug.user_id
  WHERE ug.group_id = groupId AND u.active = 'Y' ORDER BY name;
END$$

CREATE PROCEDURE sp_get_task_by_case_id(IN caseId INT)
BEGIN
  SELECT * FROM vw_tasks WHERE case_id = caseId ORDER BY task_due_date, task_id;
END$$

CREATE PROCEDURE sp_get_task_by_contact_id(IN contactId INT)
BEGIN
  SELECT * FROM vw_tasks WHERE contact_id = contactId AND case_id IS NULL ORDER BY task_due_date, task_id;
END$$

CREATE PROCEDURE sp_get_task_by_id(IN taskId INT)
BEGIN
  SELECT task_id, task_name, task_desc, task_priority, assigned_by, assigned_to, task_creation_date, task_due_date,
         task_completion_date, case_id, contact_id, task_status, percentage_complete, task_type_id, application_id
  FROM ws_tasks WHERE task_id = taskId;
END$$

CREATE PROCEDURE sp_insert_task(IN ptask_name VARCHAR(200), IN ptask_desc TEXT, IN ptask_priority VARCHAR(20), IN passigned_by INT,
  IN passigned_to INT, IN ptask_creation_date DATETIME, IN ptask_due_date DATETIME, IN ptask_completion_date DATETIME,
  IN pcreation_date DATETIME, IN pcreated_by INT, IN plast_update_date DATETIME, IN plast_updated_by INT, IN pcase_id INT,
  IN ptask_status VARCHAR(20), IN ppercentage_complete INT, IN pcontact_id INT, IN ptask_type_id INT, IN papplication_id INT)
BEGIN
  INSERT INTO ws_tasks (task_name, task_desc, task_priority, assigned_by, assigned_to, task_creation_date, task_due_date,
    task_completion_date, case_id, contact_id, task_status, percentage_complete, task_type_id, application_id,
    created_by, creation_date, last_updated_by, last_update_date)
  VALUES (ptask_name, ptask_desc, ptask_priority, passigned_by, passigned_to, ptask_creation_date, ptask_due_date,
    ptask_completion_date, NULLIF(pcase_id, 0), pcontact_id, ptask_status, ppercentage_complete, ptask_type_id, papplication_id,
    pcreated_by, pcreation_date, plast_updated_by, plast_update_date);
END$$

CREATE PROCEDURE sp_update_task(IN ptask_id INT, IN ptask_name VARCHAR(200), IN ptask_desc TEXT, IN ptask_priority VARCHAR(20),
  IN passigned_by INT, IN passigned_to INT, IN ptask_due_date DATETIME, IN ptask_completion_date DATETIME,
  IN plast_update_date DATETIME, IN plast_updated_by INT, IN pcase_id INT, IN ptask_status VARCHAR(20),
  IN ppercentage_complete INT, IN pcontact_id INT, IN ptask_type_id INT)
BEGIN
  UPDATE ws_tasks SET task_name = ptask_name, task_desc = ptask_desc, task_priority = ptask_priority,
    assigned_by = passigned_by, assigned_to = passigned_to, task_due_date = ptask_due_date,
    task_completion_date = ptask_completion_date, case_id = NULLIF(pcase_id, 0), task_status = ptask_status,
    percentage_complete = ppercentage_complete, contact_id = pcontact_id, task_type_id = ptask_type_id,
    last_updated_by = plast_updated_by, last_update_date = plast_update_date
  WHERE task_id = ptask_id;
END$$

DELIMITER ;

-- ==== Task list and task calendar of a user ====
-- Tasks assigned to the user, with the case and contact names from CRD, ordered by due date (the
-- calendar starts a new date header whenever the due date changes).

DELIMITER $$

CREATE PROCEDURE sp_get_tasks_by_users(IN userId INT, IN startDate DATE, IN endDate DATE)
BEGIN
  SELECT * FROM vw_tasks
  WHERE assigned_to_id = userId AND DATE(task_due_date) BETWEEN startDate AND endDate
  ORDER BY task_due_date, task_id;
END$$

CREATE PROCEDURE sp_get_users_task(IN userId INT, IN displayMode VARCHAR(10))
BEGIN
  CASE displayMode
    WHEN 'DAY' THEN CALL sp_get_tasks_by_users(userId, CURDATE(), CURDATE() + INTERVAL 1 DAY);
    WHEN 'WEEK' THEN CALL sp_get_tasks_by_users(userId, CURDATE() - INTERVAL 3 DAY, CURDATE() + INTERVAL 4 DAY);
    WHEN 'MONTH' THEN CALL sp_get_tasks_by_users(userId, CURDATE() - INTERVAL 15 DAY, CURDATE() + INTERVAL 15 DAY);
    ELSE CALL sp_get_tasks_by_users(userId, '1000-01-01', '9999-12-31');
  END CASE;
END$$

CREATE PROCEDURE sp_get_task_list(IN userId INT)
BEGIN
  CALL sp_get_tasks_by_users(userId, '1000-01-01', '9999-12-31');
END$$

DELIMITER ;

-- Seed tasks for the agents, due around today, some on a case and some on a contact only.
INSERT INTO ws_tasks (task_name, task_desc, task_priority, assigned_by, assigned_to, task_creation_date, task_due_date,
  case_id, contact_id, task_status, percentage_complete, task_type_id, application_id, created_by, creation_date,
  last_updated_by, last_update_date)
SELECT s.name, s.descr, s.priority, s.by_user, s.to_user, NOW() - INTERVAL 7 DAY, CURDATE() + INTERVAL s.due DAY + INTERVAL 10 HOUR,
  cs.case_id, s.contact, st.lookup_id, 0, tt.lookup_id, 1, s.by_user, NOW() - INTERVAL 7 DAY, s.by_user, NOW() - INTERVAL 7 DAY
FROM (
  SELECT 'Call the adjuster' name, 'Ask for the settlement offer' descr, 'High' priority, 2 by_user, 3 to_user, 0 due, 1001 case_number, 4 contact, 'Call' task_type
  UNION ALL SELECT 'Send the quote', 'Email the best quote to the attorney', 'Medium', 3, 3, 0, 1002, 7, 'Follow-up'
  UNION ALL SELECT 'Collect medical records', 'Records for the rated ages', 'Low', 2, 3, 2, 1001, 5, 'Paperwork'
  UNION ALL SELECT 'Welcome call', 'First call to the new broker', 'Medium', 3, 3, 1, NULL, 1, 'Call'
  UNION ALL SELECT 'Birthday card', 'Send a card to the claimant', 'Low', 3, 3, -2, NULL, 5, 'Follow-up'
  UNION ALL SELECT 'Review the closing documents', 'Check the signed releases', 'High', 2, 3, 10, 1002, 6, 'Paperwork'
  UNION ALL SELECT 'Lunch with the broker', 'Discuss new referrals', 'Low', 3, 3, -12, NULL, 1, 'Call'
  UNION ALL SELECT 'Call the claimant', 'Confirm the payment schedule', 'High', 1, 4, 0, 1003, 5, 'Call'
  UNION ALL SELECT 'File the invoice', 'Invoice the life company', 'Medium', 1, 4, 5, 1004, 2, 'Paperwork'
  UNION ALL SELECT 'Follow up with the attorney', 'Contact-only follow-up', 'Medium', 2, 4, 3, NULL, 7, 'Follow-up'
) s
LEFT JOIN app_crdcom.ms_cases cs ON cs.case_number = s.case_number
JOIN app_crdcom.ms_lookup tt ON tt.lookup_type = 'TASK_TYPE' AND tt.lookup_value = s.task_type
JOIN app_crdcom.ms_lookup st ON st.lookup_type = 'TASK_STATUS' AND st.lookup_value = 'Open';
