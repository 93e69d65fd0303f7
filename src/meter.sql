-- Creates the program's SQLite database: the meter list and one parameter table per model number.
CREATE TABLE METERLIST (Addr INTEGER, Channel INTEGER, Unit TEXT, Uname TEXT, Dot INTEGER);
INSERT INTO METERLIST VALUES (1, 1, '°C', 'Oven', 1);
INSERT INTO METERLIST VALUES (1, 2, '°C', 'Oven door', 2);
INSERT INTO METERLIST VALUES (2, 1, 'kPa', 'Boiler', 0);

CREATE TABLE METERTYPE_101 (ParaMenu_Cmd16H INTEGER, ParaMenu_CaptionC TEXT, ParaMenu_Caption1 TEXT, ParaMenu_Max TEXT,
  ParaMenu_Min TEXT, ParaMenu_Dot TEXT, ParaMenu_default TEXT, ParaMenu_Note1 TEXT);
INSERT INTO METERTYPE_101 VALUES (1, 'SV', NULL, '500', '-50', '1', '0', 'Setpoint of the channel');
INSERT INTO METERTYPE_101 VALUES (32, 'ALM1 limit', NULL, '500', '-50', '1', '100', 'Value at which alarm 1 turns on');
INSERT INTO METERTYPE_101 VALUES (33, 'ALM2 limit', NULL, '500', '-50', '1', '120', 'Value at which alarm 2 turns on');
INSERT INTO METERTYPE_101 VALUES (48, 'Communication address', NULL, '247', '1', '0', '1', 'Modbus address of the meter');
CREATE TABLE METERTYPE_98 AS SELECT * FROM METERTYPE_101;
CREATE TABLE METERTYPE_99 AS SELECT * FROM METERTYPE_101;
CREATE TABLE METERTYPE_112 AS SELECT * FROM METERTYPE_101;
CREATE TABLE METERTYPE_118 AS SELECT * FROM METERTYPE_101;
CREATE TABLE METERTYPE_121 AS SELECT * FROM METERTYPE_101;
