-- The program's own tables in the SDE database (SQLite here). Table names are those that
-- ZipClassName.GetLayerFullName gives.

-- Search options of each login (FrmSelectionOptions, FrmSearchBySpatialTopology).
CREATE TABLE t_TELVOZO_SearchOptions (
    LoginID TEXT PRIMARY KEY,
    SelRadius INTEGER,
    BufferRadius INTEGER,
    MaxSelNums INTEGER,
    OnlyOneYear INTEGER,
    SelColor INTEGER,
    LayerVisibleRequest INTEGER
);

-- The current mine's coal seams (ZipClassName.CurMineCoalSeamInfo).
CREATE TABLE t_TELVOZO_CoalSeamInfo (
    CoalSeamCode TEXT PRIMARY KEY,
    CoalSeamName TEXT NOT NULL
);

-- Stored codes of coded fields and the values shown for them (FeatureLayerFieldInfoManager).
CREATE TABLE t_TELVOZO_FieldCode (
    ClassName TEXT NOT NULL,
    FieldName TEXT NOT NULL,
    Code TEXT NOT NULL,
    CodeValue TEXT NOT NULL
);

-- Registry of the ArcGIS stand-in's SDE workspace: the feature classes of each feature dataset,
-- in order. A feature class is a table: OBJECTID INTEGER PRIMARY KEY, SHAPE (WKT), attributes.
CREATE TABLE GDB_FeatureClasses (
    DatasetName TEXT NOT NULL,
    ClassName TEXT NOT NULL,
    AliasName TEXT NOT NULL
);
