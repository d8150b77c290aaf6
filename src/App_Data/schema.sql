-- WebNote database (SQLite). The start script creates App_Data/webnote.db from this file when it is missing.
CREATE TABLE Admin_Infor (id INTEGER PRIMARY KEY AUTOINCREMENT, AdminName TEXT, AdminPass TEXT, AdminEmail TEXT,
  AdminPower INTEGER, AdminChannel TEXT, LastLoginTime TEXT, LastLoginIp TEXT);
CREATE TABLE Admin_Channel (ChannelCode TEXT PRIMARY KEY, ChannelTitle TEXT);
CREATE TABLE tBroadcast (id INTEGER PRIMARY KEY AUTOINCREMENT, tTitle TEXT, tContent TEXT, tType TEXT, tAddresser TEXT,
  dOpenDate TEXT, dUpdtDate TEXT);
CREATE TABLE tType (id INTEGER PRIMARY KEY AUTOINCREMENT, tCode TEXT, tName TEXT, tFastcode TEXT);
CREATE TABLE tPriority (id INTEGER PRIMARY KEY AUTOINCREMENT, tCode TEXT, tName TEXT, tFastcode TEXT);
CREATE TABLE tDepart (id INTEGER PRIMARY KEY AUTOINCREMENT, tCode TEXT, tName TEXT, tFastcode TEXT);
CREATE TABLE tUser (id INTEGER PRIMARY KEY AUTOINCREMENT, tUserName TEXT, tPassword TEXT, tEmail TEXT, tMobile TEXT,
  tDepart TEXT, nUserPower INTEGER, dOpenDate TEXT, dUpdtDate TEXT, tRemark TEXT, nIsValid INTEGER);
CREATE TABLE tGroup (id INTEGER PRIMARY KEY AUTOINCREMENT, tGroupName TEXT, tUserName TEXT);
-- A note is a task: its sender and content, status 6 open or 9 archived.
CREATE TABLE tTask (iTaskNo INTEGER PRIMARY KEY AUTOINCREMENT, tAddresser TEXT, tTitle TEXT, tDescribe TEXT, tType TEXT,
  tPriority TEXT, dOpenDate TEXT, dUpdtDate TEXT, nStatus INTEGER DEFAULT 6);
-- Recipients of a task: status 1 unread, 2 read, 3 replied.
CREATE TABLE tTaskUser (iId INTEGER PRIMARY KEY AUTOINCREMENT, iTaskNo INTEGER, tAddressee TEXT, nStatus INTEGER, dUpdtDate TEXT);
-- Every action on a task: act 1 sent, 2 read, 3 replied, 6 created, 9 archived.
CREATE TABLE tTaskLog (iNo INTEGER PRIMARY KEY AUTOINCREMENT, iTaskNo INTEGER, tUserName TEXT, nAct INTEGER, tNote TEXT,
  tAddressee TEXT, dDate TEXT);

-- First administrator: admin / admin (MD5 of the password, as the login page computes it).
INSERT INTO Admin_Infor (AdminName, AdminPass, AdminEmail, AdminPower, AdminChannel)
  VALUES ('admin', '21232F297A57A5A743894A0E4A801FC3', 'admin@localhost', 1, 'admin,broadcast,depart,group,type,user,priority');
INSERT INTO Admin_Channel VALUES ('admin', '管理员管理'), ('broadcast', '公告管理'), ('depart', '部门管理'),
  ('group', '邮件组管理'), ('type', '文件类别管理'), ('user', '操作员管理'), ('priority', '优先级管理');
INSERT INTO tDepart (tCode, tName, tFastcode) VALUES ('01', '办公室', 'BGS'), ('02', '技术部', 'JSB'), ('03', '财务部', 'CWB');
