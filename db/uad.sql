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

-- ==== Quoting: brokers of a group (issue 9) ====
DELIMITER $$

CREATE PROCEDURE sp_get_broker_list(IN groupId INT)
BEGIN
  SELECT u.user_id, CONCAT(u.first_name, ' ', u.last_name) AS name
  FROM ws_user_groups ug JOIN ws_users u ON u.user_id = ug.user_id
  WHERE ug.group_id = groupId AND u.active = 'Y'
  ORDER BY name;
END$$

DELIMITER ;

-- ==== The case window: case owners (issue 7) ====

DELIMITER $$

CREATE PROCEDURE sp_get_case_owners()
BEGIN
  SELECT user_id, CONCAT(first_name, ' ', last_name) AS name FROM ws_users WHERE active = 'Y' ORDER BY name;
END$$

DELIMITER ;
