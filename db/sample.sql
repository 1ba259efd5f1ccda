-- Sample mine: two coal seams and the base layers ("00"). Each feature dataset has point, line
-- and polygon classes with a Name field and the coded field Status (1 在用, 2 报废).
-- Seam 01: panel A overlaps B and touches C; boreholes 1 and 2 lie in A, 3 in B; roadway 2
-- touches C; borehole 4 lies 30 from roadway 1.
INSERT INTO t_TELVOZO_CoalSeamInfo VALUES ('01', '3号煤层'), ('02', '5号煤层');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS01', 'C01_Borehole', '钻孔');
INSERT INTO t_TELVOZO_FieldCode VALUES ('C01_Borehole', 'Status', '1', '在用'), ('C01_Borehole', 'Status', '2', '报废');
CREATE TABLE C01_Borehole (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, Depth REAL, SHAPE TEXT NOT NULL);
INSERT INTO C01_Borehole VALUES
    (1, 'ZK101', 1, 320, 'POINT (200 200)'),
    (2, 'ZK102', 2, 280, 'POINT (300 250)'),
    (3, 'ZK103', 1, 410, 'POINT (600 600)'),
    (4, 'ZK104', 1, 150, 'POINT (500 80)'),
    (5, 'ZK105', 2, 90, 'POINT (900 900)');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS01', 'C01_Roadway', '巷道');
INSERT INTO t_TELVOZO_FieldCode VALUES ('C01_Roadway', 'Status', '1', '在用'), ('C01_Roadway', 'Status', '2', '报废');
CREATE TABLE C01_Roadway (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, SHAPE TEXT NOT NULL);
INSERT INTO C01_Roadway VALUES
    (1, '运输巷', 1, 'LINESTRING (0 50, 800 50)'),
    (2, '联络巷', 2, 'LINESTRING (600 200, 800 200)'),
    (3, '回风巷', 1, 'LINESTRING (150 300, 500 600)');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS01', 'C01_Panel', '采区');
INSERT INTO t_TELVOZO_FieldCode VALUES ('C01_Panel', 'Status', '1', '在用'), ('C01_Panel', 'Status', '2', '报废');
CREATE TABLE C01_Panel (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, SHAPE TEXT NOT NULL);
INSERT INTO C01_Panel VALUES
    (1, '一采区', 1, 'POLYGON ((100 100, 400 100, 400 400, 100 400, 100 100))'),
    (2, '二采区', 1, 'POLYGON ((350 350, 700 350, 700 700, 350 700, 350 350))'),
    (3, '三采区', 2, 'POLYGON ((400 100, 600 100, 600 300, 400 300, 400 100))');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS02', 'C02_Borehole', '钻孔');
INSERT INTO t_TELVOZO_FieldCode VALUES ('C02_Borehole', 'Status', '1', '在用'), ('C02_Borehole', 'Status', '2', '报废');
CREATE TABLE C02_Borehole (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, Depth REAL, SHAPE TEXT NOT NULL);
INSERT INTO C02_Borehole VALUES
    (1, 'ZK501', 1, 350, 'POINT (1250 250)'),
    (2, 'ZK502', 2, NULL, 'POINT (1650 500)');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS02', 'C02_Roadway', '巷道');
INSERT INTO t_TELVOZO_FieldCode VALUES ('C02_Roadway', 'Status', '1', '在用'), ('C02_Roadway', 'Status', '2', '报废');
CREATE TABLE C02_Roadway (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, SHAPE TEXT NOT NULL);
INSERT INTO C02_Roadway VALUES
    (1, '五采运输巷', 1, 'LINESTRING (1100 150, 1700 150)');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS02', 'C02_Panel', '采区');
INSERT INTO t_TELVOZO_FieldCode VALUES ('C02_Panel', 'Status', '1', '在用'), ('C02_Panel', 'Status', '2', '报废');
CREATE TABLE C02_Panel (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, SHAPE TEXT NOT NULL);
INSERT INTO C02_Panel VALUES
    (1, '五一采区', 1, 'POLYGON ((1150 200, 1450 200, 1450 450, 1150 450, 1150 200))'),
    (2, '五二采区', 2, 'POLYGON ((1450 200, 1750 200, 1750 450, 1450 450, 1450 200))');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS00', 'B_Shaft', '井筒');
INSERT INTO t_TELVOZO_FieldCode VALUES ('B_Shaft', 'Status', '1', '在用'), ('B_Shaft', 'Status', '2', '报废');
CREATE TABLE B_Shaft (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, SHAPE TEXT NOT NULL);
INSERT INTO B_Shaft VALUES
    (1, '主井', 1, 'POINT (800 -100)'),
    (2, '副井', 1, 'POINT (900 -100)'),
    (3, '风井', 2, 'POINT (1500 -100)');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS00', 'B_Road', '道路');
INSERT INTO t_TELVOZO_FieldCode VALUES ('B_Road', 'Status', '1', '在用'), ('B_Road', 'Status', '2', '报废');
CREATE TABLE B_Road (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, SHAPE TEXT NOT NULL);
INSERT INTO B_Road VALUES
    (1, '工业广场路', 1, 'LINESTRING (700 -150, 1600 -150)');

INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS00', 'B_Boundary', '井田边界');
INSERT INTO t_TELVOZO_FieldCode VALUES ('B_Boundary', 'Status', '1', '在用'), ('B_Boundary', 'Status', '2', '报废');
CREATE TABLE B_Boundary (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Status INTEGER, SHAPE TEXT NOT NULL);
INSERT INTO B_Boundary VALUES
    (1, '井田', 1, 'POLYGON ((-50 -200, 1800 -200, 1800 800, -50 800, -50 -200))'),
    (2, '工业广场', 1, 'POLYGON ((700 -180, 1000 -180, 1000 -20, 700 -20, 700 -180))');
