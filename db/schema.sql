-- The device server's (中位机) MySQL database "bts63" that the client reads and writes directly
-- (Common.MySql / MySqlHelper with the account that the server's version push 0x81 hands over).
-- Tables and columns are the ones the client's SQL names (024_Common MySql*.cs, 006, 010, 011, 013, 015);
-- tables the client creates itself (Step_Start_Xml*, bus_index_map, external_adapter_*, ChlBoxMacBind,
-- h_log_mid* but h_log_mid83, remark_quabedor, running_barcode, ...) are left to the client; so are the factory-line
-- databases of 013 (SQL Server / Dpl), the BTS9 database (MySqlHelper9) and the per-test tables with a suffix.
-- Load: mysql -u root < db/schema.sql

CREATE DATABASE IF NOT EXISTS bts63;
USE bts63;

-- the test running on each channel (one row per channel and test); h_test keeps the finished ones
CREATE TABLE IF NOT EXISTS test (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  test_name VARCHAR(255) DEFAULT '',
  step_name VARCHAR(255) DEFAULT '',
  step_id INT UNSIGNED DEFAULT 0,
  step_guid VARCHAR(64) DEFAULT '',
  test_guid VARCHAR(64) DEFAULT '',
  batch_no VARCHAR(255) DEFAULT '',
  battery_code VARCHAR(255) DEFAULT '',
  creator VARCHAR(255) DEFAULT '',
  info TEXT,
  start_time DATETIME NULL,
  end_time DATETIME NULL,
  main_first_table VARCHAR(64) DEFAULT '',
  main_second_table VARCHAR(64) DEFAULT '',
  table_name VARCHAR(64) DEFAULT '',
  ndc_path VARCHAR(512) DEFAULT '',
  rng_cur DOUBLE DEFAULT 0,
  rng_cur_d DOUBLE DEFAULT 0,
  rec_num INT UNSIGNED DEFAULT 0,
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id)
);
CREATE TABLE IF NOT EXISTS h_test LIKE test;
-- the record count the History tab reads (a database made before it had no such column)
ALTER TABLE test ADD COLUMN IF NOT EXISTS rec_num INT UNSIGNED DEFAULT 0;
ALTER TABLE h_test ADD COLUMN IF NOT EXISTS rec_num INT UNSIGNED DEFAULT 0;

-- where a test's history tables are (table_name = suffix of h_test, cap_step, h_bts612_chlmap, ...)
CREATE TABLE IF NOT EXISTS test_table (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  table_name VARCHAR(64) DEFAULT '',
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id)
);

-- a test's records (8.3 layout, as MySqlToNdc11 reads them and NdcToMysqlWnd writes them): h_test.main_first_table names
-- the main-channel table, "aux_" + that name its aux channels' table (main_second_table: the records past 500000);
-- h_log_mid83 + the test's table_name its log records. data83 is the plain name; a test's rows may be in another
-- table of the same layout
CREATE TABLE IF NOT EXISTS data83 (
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  seq_id INT UNSIGNED NOT NULL DEFAULT 0,
  cycle INT NOT NULL DEFAULT 0,
  step_id SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  step_type TINYINT NOT NULL DEFAULT 0,
  step_changecount TINYINT UNSIGNED NOT NULL DEFAULT 0,
  work_type TINYINT UNSIGNED NOT NULL DEFAULT 0,
  test_time BIGINT NOT NULL DEFAULT 0,
  test_vol FLOAT NOT NULL DEFAULT 0,
  test_cur FLOAT NOT NULL DEFAULT 0,
  test_ir INT NOT NULL DEFAULT 0,
  test_tmp INT NOT NULL DEFAULT 0,
  test_capchg FLOAT NOT NULL DEFAULT 0,
  test_engchg FLOAT NOT NULL DEFAULT 0,
  test_capdchg FLOAT NOT NULL DEFAULT 0,
  test_engdchg FLOAT NOT NULL DEFAULT 0,
  cur_step_range FLOAT NOT NULL DEFAULT 0,
  test_atime DATETIME NULL,
  dataupdate DATETIME NULL,
  step_index INT NOT NULL DEFAULT 0,
  run_index INT NOT NULL DEFAULT 0,
  time_interval INT NOT NULL DEFAULT 0,
  total_time BIGINT NOT NULL DEFAULT 0,
  atime_ms SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  PRIMARY KEY (unit_id, chl_id, test_id, seq_id)
);
CREATE TABLE IF NOT EXISTS aux_data83 (
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  auxchl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  data_flag TINYINT UNSIGNED NOT NULL DEFAULT 0,
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  seq_id INT UNSIGNED NOT NULL DEFAULT 0,
  cycle INT NOT NULL DEFAULT 0,
  step_id SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  step_type TINYINT NOT NULL DEFAULT 0,
  step_changecount TINYINT UNSIGNED NOT NULL DEFAULT 0,
  work_type TINYINT UNSIGNED NOT NULL DEFAULT 0,
  test_time BIGINT NOT NULL DEFAULT 0,
  test_vol FLOAT NOT NULL DEFAULT 0,
  test_cur FLOAT NOT NULL DEFAULT 0,
  test_ir INT NOT NULL DEFAULT 0,
  test_tmp INT NOT NULL DEFAULT 0,
  test_capchg BIGINT UNSIGNED NOT NULL DEFAULT 0,
  test_engchg BIGINT UNSIGNED NOT NULL DEFAULT 0,
  test_capdchg BIGINT UNSIGNED NOT NULL DEFAULT 0,
  test_engdchg BIGINT UNSIGNED NOT NULL DEFAULT 0,
  cur_step_range FLOAT NOT NULL DEFAULT 0,
  test_atime DATETIME NULL,
  dataupdate DATETIME NULL,
  PRIMARY KEY (unit_id, chl_id, auxchl_id, test_id, seq_id)
);
CREATE TABLE IF NOT EXISTS h_log_mid83 (
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  log_seq_id INT UNSIGNED NOT NULL DEFAULT 0,
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  seq_id INT UNSIGNED NOT NULL DEFAULT 0,
  cycle INT UNSIGNED NOT NULL DEFAULT 0,
  step_id SMALLINT UNSIGNED DEFAULT 0,
  step_type TINYINT UNSIGNED NOT NULL DEFAULT 0,
  work_type TINYINT UNSIGNED NOT NULL DEFAULT 0,
  test_time BIGINT UNSIGNED NOT NULL DEFAULT 0,
  test_vol FLOAT NOT NULL DEFAULT 0,
  test_cur FLOAT NOT NULL DEFAULT 0,
  test_ir INT NOT NULL DEFAULT 0,
  test_tmp INT NOT NULL DEFAULT 0,
  test_capchg BIGINT UNSIGNED NOT NULL DEFAULT 0,
  test_engchg BIGINT UNSIGNED NOT NULL DEFAULT 0,
  test_capdchg BIGINT UNSIGNED NOT NULL DEFAULT 0,
  test_engdchg BIGINT UNSIGNED NOT NULL DEFAULT 0,
  test_atime DATETIME NULL,
  dataupdate DATETIME NULL,
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id, log_seq_id)
);

CREATE TABLE IF NOT EXISTS test_note (
  pair_id INT UNSIGNED NOT NULL AUTO_INCREMENT,
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  test_name VARCHAR(255) DEFAULT '',
  step_name VARCHAR(255) DEFAULT '',
  step_id INT UNSIGNED DEFAULT 0,
  batch_no VARCHAR(255) DEFAULT '',
  battery_mass VARCHAR(64) DEFAULT '',
  creator VARCHAR(255) DEFAULT '',
  info TEXT,
  finish_status INT DEFAULT 0,
  update_time DATETIME NULL,
  PRIMARY KEY (pair_id)
);

CREATE TABLE IF NOT EXISTS bts_dfdata_finish (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  finish_status INT DEFAULT 0
);

CREATE TABLE IF NOT EXISTS barcode_current (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  battery_code VARCHAR(255) DEFAULT ''
);
CREATE TABLE IF NOT EXISTS barcode_history LIKE barcode_current;

-- devices and channels of the server
CREATE TABLE IF NOT EXISTS device (
  dev_type TINYINT UNSIGNED NOT NULL DEFAULT 0,
  dev_id SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  remark VARCHAR(255) DEFAULT '',
  main_first_table VARCHAR(64) DEFAULT '',
  PRIMARY KEY (dev_type, dev_id)
);

CREATE TABLE IF NOT EXISTS channel (
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  rng_vol INT UNSIGNED DEFAULT 0,
  rng_cur DOUBLE DEFAULT 0,
  rng_cur_d DOUBLE DEFAULT 0,
  PRIMARY KEY (dev_uid, unit_id, chl_id)
);

CREATE TABLE IF NOT EXISTS bts612_chlmap (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_map_id INT NOT NULL DEFAULT 0,
  aux_chl_map_id INT DEFAULT 0,
  real_chl_id INT DEFAULT 0,
  chl_type INT DEFAULT 0,
  type_id INT UNSIGNED DEFAULT 0,
  guid VARCHAR(64) DEFAULT '',
  cur_range VARCHAR(255) DEFAULT '',
  rng_vol INT UNSIGNED DEFAULT 0,
  rng_temp INT UNSIGNED DEFAULT 0,
  rng_cur DOUBLE DEFAULT 0,
  rng_cur_d DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS h_bts612_chlmap LIKE bts612_chlmap;

CREATE TABLE IF NOT EXISTS bts612_auxchannel (
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  rng_vol INT UNSIGNED DEFAULT 0,
  rng_temp INT UNSIGNED DEFAULT 0
);

CREATE TABLE IF NOT EXISTS h_version (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  aux_chl_id INT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS h_version_xwj LIKE h_version;

CREATE TABLE IF NOT EXISTS remark (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  remark TEXT
);

CREATE TABLE IF NOT EXISTS h_multichl (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  mulchl_id INT DEFAULT 0
);

CREATE TABLE IF NOT EXISTS h_comb_zwj_map (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_type TINYINT UNSIGNED NOT NULL DEFAULT 0,
  dev_id_real SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  unit_id_real TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id_real TINYINT UNSIGNED NOT NULL DEFAULT 0
);

-- step lists and their changes during a test
CREATE TABLE IF NOT EXISTS bts_step_modify (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  modify_index INT NOT NULL DEFAULT 0,
  step_id SMALLINT UNSIGNED DEFAULT 0,
  step_type TINYINT UNSIGNED DEFAULT 0,
  step_data MEDIUMBLOB,
  bitmap_data MEDIUMBLOB
);
CREATE TABLE IF NOT EXISTS bts_step_modify85 LIKE bts_step_modify;
CREATE TABLE IF NOT EXISTS h_bts85_step LIKE bts_step_modify;
CREATE TABLE IF NOT EXISTS h_bts613_step LIKE bts_step_modify;

CREATE TABLE IF NOT EXISTS h_bts_step_move (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  move_test_id INT UNSIGNED DEFAULT 0,
  move_dev_uid INT UNSIGNED DEFAULT 0,
  move_unit_id TINYINT UNSIGNED DEFAULT 0,
  move_chl_id TINYINT UNSIGNED DEFAULT 0,
  move_time DATETIME NULL,
  first_test_index BIGINT UNSIGNED DEFAULT 0,
  cur_move_index INT DEFAULT 0,
  max_seq_id INT UNSIGNED DEFAULT 0,
  main_first_table VARCHAR(64) DEFAULT ''
);

CREATE TABLE IF NOT EXISTS dbc (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  modify_index INT NOT NULL DEFAULT 0,
  dbc_data MEDIUMBLOB
);

-- per step results (capacity, plateaus)
CREATE TABLE IF NOT EXISTS cap_step (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  seq_id INT UNSIGNED DEFAULT 0,
  cycle INT UNSIGNED DEFAULT 0,
  step_id INT UNSIGNED DEFAULT 0,
  step_type INT DEFAULT 0,
  test_time BIGINT UNSIGNED DEFAULT 0,
  test_vol INT DEFAULT 0,
  test_capchg BIGINT UNSIGNED DEFAULT 0,
  test_capdchg BIGINT UNSIGNED DEFAULT 0,
  cur_step_range DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS cap_step83 LIKE cap_step;
CREATE TABLE IF NOT EXISTS cap_step85 LIKE cap_step;

CREATE TABLE IF NOT EXISTS cap_plat (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  chl_id TINYINT UNSIGNED NOT NULL DEFAULT 0,
  cycle INT UNSIGNED DEFAULT 0,
  step_id INT UNSIGNED DEFAULT 0,
  plat1_time BIGINT UNSIGNED DEFAULT 0, plat1_cap BIGINT UNSIGNED DEFAULT 0, plat1_range DOUBLE DEFAULT 0,
  plat2_time BIGINT UNSIGNED DEFAULT 0, plat2_cap BIGINT UNSIGNED DEFAULT 0, plat2_range DOUBLE DEFAULT 0,
  plat3_time BIGINT UNSIGNED DEFAULT 0, plat3_cap BIGINT UNSIGNED DEFAULT 0, plat3_range DOUBLE DEFAULT 0
);
CREATE TABLE IF NOT EXISTS cap_plat83 LIKE cap_plat;
CREATE TABLE IF NOT EXISTS cap_plat85 LIKE cap_plat;

-- server versions
CREATE TABLE IF NOT EXISTS db_ver (
  pair_id INT UNSIGNED NOT NULL AUTO_INCREMENT,
  version VARCHAR(64) DEFAULT '',
  build_version VARCHAR(64) DEFAULT '',
  PRIMARY KEY (pair_id)
);
CREATE TABLE IF NOT EXISTS guid (
  pair_id INT UNSIGNED NOT NULL AUTO_INCREMENT,
  guid VARCHAR(64) DEFAULT '',
  PRIMARY KEY (pair_id)
);

-- the device log codes and their levels (Common.DevLogItem.LogLeaver: 0 Null, 1 Error, 2 Warning, 3 protect, 4 ALARM),
-- as the client's MySql.InitLogcodeDb makes the table; the client reads it at connect (MySql.LoadLogcodeDb).
-- Rows: the logs the stand-in device server writes: 100000 test started, 100001 test finished, 0x0101 voltage protection
CREATE TABLE IF NOT EXISTS log_code (
  log_code INT(10) UNSIGNED NOT NULL DEFAULT 0,
  log_leaver TINYINT(3) NOT NULL DEFAULT -1,
  bts_ver VARCHAR(255) DEFAULT NULL,
  updateTime TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  PRIMARY KEY (log_code)
);
INSERT IGNORE INTO log_code (log_code, log_leaver) VALUES (100000, 0), (100001, 0), (257, 3);

-- users, groups and channel groups of the client
CREATE TABLE IF NOT EXISTS userinfo (
  user_name VARCHAR(64) NOT NULL,
  pass_word VARCHAR(128) DEFAULT '',
  email VARCHAR(128) DEFAULT '',
  groupname VARCHAR(64) DEFAULT '',
  remark VARCHAR(255) DEFAULT '',
  PRIMARY KEY (user_name)
);
CREATE TABLE IF NOT EXISTS usergroup (
  groupname VARCHAR(64) NOT NULL,
  isadmin INT DEFAULT 0,
  popedomcode VARCHAR(128) DEFAULT '',
  popedomcodeex VARCHAR(255) DEFAULT '',
  remark VARCHAR(255) DEFAULT '',
  PRIMARY KEY (groupname)
);
CREATE TABLE IF NOT EXISTS user_info (
  user_name VARCHAR(64) NOT NULL,
  password VARCHAR(128) DEFAULT '',
  group_name VARCHAR(64) DEFAULT '',
  remark VARCHAR(255) DEFAULT '',
  PRIMARY KEY (user_name)
);
CREATE TABLE IF NOT EXISTS user_group (
  group_name VARCHAR(64) NOT NULL,
  isadmin INT DEFAULT 0,
  popedomcode VARCHAR(128) DEFAULT '',
  remark VARCHAR(255) DEFAULT '',
  PRIMARY KEY (group_name)
);
CREATE TABLE IF NOT EXISTS chl_group (
  group_name VARCHAR(64) NOT NULL DEFAULT '',
  server_ip VARCHAR(64) NOT NULL DEFAULT '',
  dev_id INT NOT NULL DEFAULT 0,
  unit_id INT NOT NULL DEFAULT 0,
  chl_id INT NOT NULL DEFAULT 0,
  popedomcode VARCHAR(128) DEFAULT ''
);
-- permission codes are 64 bytes written as 128 hex characters (UserLogin reads them so)
ALTER TABLE usergroup MODIFY popedomcode VARCHAR(128) DEFAULT '';
ALTER TABLE user_group MODIFY popedomcode VARCHAR(128) DEFAULT '';
ALTER TABLE chl_group MODIFY popedomcode VARCHAR(128) DEFAULT '';

-- the first account of a fresh device server: user admin, password admin, in the group admin
-- (administrator, every permission); user management adds the others
INSERT IGNORE INTO usergroup (groupname, isadmin, popedomcode, popedomcodeex, remark)
  VALUES ('admin', 1, REPEAT('FF', 64), REPEAT('FF', 64), 'administrators');
INSERT IGNORE INTO userinfo (user_name, pass_word, email, groupname, remark) VALUES ('admin', 'admin', '', 'admin', '');
INSERT IGNORE INTO user_group (group_name, isadmin, popedomcode, remark) VALUES ('admin', 1, REPEAT('FF', 64), 'administrators');
INSERT IGNORE INTO user_info (user_name, password, group_name, remark) VALUES ('admin', 'admin', 'admin', '');

CREATE TABLE IF NOT EXISTS quavilormesbindinfo (
  test_id INT UNSIGNED NOT NULL DEFAULT 0,
  dev_uid INT UNSIGNED NOT NULL DEFAULT 0,
  unit_id INT NOT NULL DEFAULT 0,
  chl_id INT NOT NULL DEFAULT 0,
  lot_id VARCHAR(64) NOT NULL DEFAULT ''
);
CREATE TABLE IF NOT EXISTS xnzd_dcir_testcount (
  id INT NOT NULL,
  testcount INT DEFAULT 0,
  ok INT DEFAULT 0,
  ng INT DEFAULT 0,
  PRIMARY KEY (id)
);

-- the account that the server's version push (0x81 DbUser/DbPwd) hands to the client;
-- stubs/DeviceServer/DeviceServer.ini pushes the same
CREATE USER IF NOT EXISTS 'BtsClient'@'localhost' IDENTIFIED BY 'BtsClient63';
CREATE USER IF NOT EXISTS 'BtsClient'@'%' IDENTIFIED BY 'BtsClient63';
GRANT ALL PRIVILEGES ON bts63.* TO 'BtsClient'@'localhost';
GRANT ALL PRIVILEGES ON bts63.* TO 'BtsClient'@'%';
FLUSH PRIVILEGES;
