-- Master (schedule) database: DBNames, the per-DBID tables of one sample schedule (C2012) and the
-- fixed tables. The build runs this with sqlite3 into DB/master. All descriptions, quantities and
-- rates are small invented sample values.

CREATE TABLE DBNames (
    DBID nvarchar(15) COLLATE NOCASE NOT NULL PRIMARY KEY,
    Defa bit NOT NULL DEFAULT 0,
    DisplayName nvarchar(50),
    [Path] nvarchar(100),
    UpdtUpto nvarchar(10)
);
INSERT INTO DBNames (DBID, Defa, DisplayName, [Path]) VALUES ('C2012', 1, 'Civil 2012', 'Civil 2012');

CREATE TABLE ItemsC2012 (
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    EBDescr nvarchar(250),
    EFDescr ntext,
    EUnit nvarchar(150),
    HBDescr nvarchar(250),
    HFDescr ntext,
    HUnit nvarchar(150),
    NUnit int,
    NAUnit float,
    Price money,
    Analysis bit NOT NULL DEFAULT 0,
    GroupId int,
    GorI int,
    Special bit NOT NULL DEFAULT 0,
    SortId nvarchar(15) COLLATE NOCASE NOT NULL PRIMARY KEY,
    SRItem bit NOT NULL DEFAULT 0,
    Cement float,
    Wcement float,
    Bitumen float,
    LeadUnit nvarchar(5),
    LeadType float,
    R1 money,
    R2 money,
    R3 money,
    R4 money,
    R5 money,
    R10 money,
    R20 money,
    R21 money,
    R500 money,
    R550 money,
    CementItem bit,
    LastDate datetime NOT NULL DEFAULT (datetime('now','localtime')),
    LastDateAnal datetime NOT NULL DEFAULT (datetime('now','localtime')),
    oPrice numeric(10,2),
    OrigPrice money
);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '2', 'EARTH WORK', 'EARTH WORK', NULL, NULL, NULL, NULL, 0, 2, 1, 0, '02', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '2.1', 'Excavation in ordinary soil', 'Excavation in ordinary soil up to 1.5 m depth, including getting out the excavated earth and disposal within 50 m (sample item)', 'cum', 1, 1, 351.93, 1, 2, 5, 0, '020001', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '2.2', 'Filling excavated earth', 'Filling available excavated earth in trenches and plinth in layers not exceeding 20 cm, including watering and ramming (sample item)', 'cum', 1, 1, 175.97, 1, 2, 5, 0, '020002', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '4', 'CONCRETE WORK', 'CONCRETE WORK', NULL, NULL, NULL, NULL, 0, 4, 1, 0, '04', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '4.1', 'Cement concrete in foundation and plinth', 'Providing and laying cement concrete of the given mix in foundation and plinth, excluding formwork:', NULL, NULL, NULL, NULL, 0, 4, 2, 0, '040001', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '4.1.1', 'Cement concrete 1:4:8', '1:4:8 (1 cement : 4 coarse sand : 8 graded stone aggregate 40 mm nominal size)', 'cum', 1, 1, 4533.33, 1, 4, 5, 0, '04000101', 1, 1.6, 1, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '4.1.2', 'Cement concrete 1:2:4', '1:2:4 (1 cement : 2 coarse sand : 4 graded stone aggregate 20 mm nominal size)', 'cum', 1, 1, 5992.88, 1, 4, 5, 0, '04000102', 1, 3.2, 1, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '6', 'BRICK WORK', 'BRICK WORK', NULL, NULL, NULL, NULL, 0, 6, 1, 0, '06', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '6.1', 'Brick work in cement mortar 1:6', 'Brick work with common burnt clay bricks in foundation and plinth in cement mortar 1:6 (1 cement : 6 coarse sand) (sample item)', 'cum', 1, 1, 5458.98, 1, 6, 5, 0, '060001', 1, 0.55, 1, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '13', 'FINISHING', 'FINISHING', NULL, NULL, NULL, NULL, 0, 13, 1, 0, '13', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '13.1', 'Cement plaster', 'Cement plaster on walls, finished smooth:', NULL, NULL, NULL, NULL, 0, 13, 2, 0, '130001', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '13.1.1', '12 mm cement plaster', '12 mm thick cement plaster of the given mix:', NULL, NULL, NULL, NULL, 0, 13, 3, 0, '13000101', 1, NULL, 0, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '13.1.1.1', '12 mm cement plaster 1:4', '1:4 (1 cement : 4 coarse sand)', 'sqm', 1, 1, 195.074, 1, 13, 5, 0, '1300010101', 1, 0.048, 1, 0);
INSERT INTO ItemsC2012 (DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, NAUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, CementItem, LeadType) VALUES ('C2012', '13.1.1.2', '12 mm cement plaster 1:6', '1:6 (1 cement : 6 coarse sand)', 'sqm', 1, 1, 186.974, 1, 13, 5, 0, '1300010102', 1, 0.033, 1, 0);

CREATE TABLE ItemHierC2012 (
    DBID nvarchar(50) NOT NULL,
    ItemId nvarchar(15) COLLATE NOCASE NOT NULL,
    HierId nvarchar(15) COLLATE NOCASE NOT NULL,
    SortId nvarchar(15) COLLATE NOCASE,
    lastdate datetime NOT NULL DEFAULT (datetime('now','localtime'))
);
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '2.1', '2.1', '020001');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '2.2', '2.2', '020002');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '4.1.1', '4.1', '04000101');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '4.1.1', '4.1.1', '04000101');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '4.1.2', '4.1', '04000102');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '4.1.2', '4.1.2', '04000102');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '6.1', '6.1', '060001');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '13.1.1.1', '13.1', '1300010101');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '13.1.1.1', '13.1.1', '1300010101');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '13.1.1.1', '13.1.1.1', '1300010101');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '13.1.1.2', '13.1', '1300010102');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '13.1.1.2', '13.1.1', '1300010102');
INSERT INTO ItemHierC2012 (DBID, ItemId, HierId, SortId) VALUES ('C2012', '13.1.1.2', '13.1.1.2', '1300010102');

CREATE TABLE AnalysisC2012 (
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SrNo smallint,
    MatDesc ntext,
    MatId nvarchar(15) COLLATE NOCASE,
    Qty float,
    PQty nvarchar(15),
    QUnit nvarchar(25),
    Price money,
    NUnit int,
    PUnit nvarchar(25),
    OffSetNo smallint,
    Equation nvarchar(250),
    [Total] money,
    RoundOn int,
    Round5 bit NOT NULL DEFAULT 0,
    SortId nvarchar(15) COLLATE NOCASE,
    AnalysisLevel int,
    SubAnalysis bit,
    ID integer PRIMARY KEY AUTOINCREMENT,
    NAUnit float NOT NULL DEFAULT 1,
    cQty nvarchar(25),
    G8 money,
    LastDate datetime
);
CREATE INDEX iAnalMatID ON AnalysisC2012 (MatId);
CREATE INDEX iAnalysis ON AnalysisC2012 (ItemId);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0110', 1, 'Cement (ordinary grade)', '0101', 0.22, NULL, 6000, 1, 'tonne', 5, NULL, 1320.00, 0, '0110', 2, 0, 1, '0.22');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0110', 2, 'Coarse sand', '0102', 1.05, NULL, 1200, 1, 'cum', 5, NULL, 1260.00, 0, '0110', 2, 0, 1, '1.05');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0110', 3, 'Labourer (unskilled)', '0202', 1, NULL, 500, 1, 'day', 2, NULL, 500.00, 0, '0110', 2, 0, 1, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0110', 4, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 3080.00, 0, '0110', 2, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0110', 5, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 3080.00, 0, '0110', 2, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0110', 6, 'Rate per cum', NULL, NULL, NULL, NULL, NULL, NULL, 400, '1', 3080.00, 0, '0110', 2, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0110', 7, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 3080.00, 1, '0110', 2, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0111', 1, 'Cement (ordinary grade)', '0101', 0.32, NULL, 6000, 1, 'tonne', 5, NULL, 1920.00, 0, '0111', 2, 0, 1, '0.32');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0111', 2, 'Coarse sand', '0102', 1, NULL, 1200, 1, 'cum', 5, NULL, 1200.00, 0, '0111', 2, 0, 1, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0111', 3, 'Labourer (unskilled)', '0202', 1, NULL, 500, 1, 'day', 2, NULL, 500.00, 0, '0111', 2, 0, 1, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0111', 4, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 3620.00, 0, '0111', 2, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0111', 5, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 3620.00, 0, '0111', 2, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0111', 6, 'Rate per cum', NULL, NULL, NULL, NULL, NULL, NULL, 400, '1', 3620.00, 0, '0111', 2, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '0111', 7, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 3620.00, 1, '0111', 2, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '1.1.A', 1, 'Loading, unloading and stacking', NULL, 1, NULL, 50, 1, NULL, 27, NULL, 50.00, 0, '0100010A', 8, 0, 1, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '1.1.A', 2, 'Lead up to 5 km', NULL, 1, NULL, 60, 1, NULL, 35, NULL, 60.00, 0, '0100010A', 8, 0, 1, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '1.1.A', 3, 'Each additional km beyond 5 km up to 10 km', NULL, NULL, NULL, 8, 1, NULL, 36, NULL, NULL, 0, '0100010A', 8, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '1.1.A', 4, 'Each additional km beyond 10 km up to 20 km', NULL, NULL, NULL, 6, 1, NULL, 37, NULL, NULL, 0, '0100010A', 8, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '1.1.A', 5, 'Each additional km beyond 20 km', NULL, NULL, NULL, 5, 1, NULL, 38, NULL, NULL, 0, '0100010A', 8, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '1.1.A', 6, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 110.00, 0, '0100010A', 8, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '1.1.A', 7, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 110.00, 0, '0100010A', 8, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '1.1.A', 8, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 110.00, 1, '0100010A', 8, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.1', 1, 'Labourer (unskilled)', '0202', 0.6, NULL, 500, 1, 'day', 2, NULL, 300.00, 0, '020001', 1, 0, 1, '0.60');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.1', 2, 'Add for sundries and tools @ 1 % on labour', NULL, NULL, NULL, NULL, NULL, NULL, 12, '1', 3.00, 0, '020001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.1', 3, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 303.00, 0, '020001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.1', 4, 'Add 1 % for water charges ', NULL, NULL, NULL, NULL, NULL, NULL, 110, NULL, 3.03, 0, '020001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.1', 5, 'Add 15 % for contractor''s profit and overheads ', NULL, NULL, NULL, NULL, NULL, NULL, 250, NULL, 45.90, 0, '020001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.1', 6, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 351.93, 0, '020001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.1', 7, 'Rate per cum', NULL, NULL, NULL, NULL, NULL, NULL, 400, '1', 351.93, 0, '020001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.1', 8, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 351.95, 1, '020001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.2', 1, 'Labourer (unskilled)', '0202', 0.3, NULL, 500, 1, 'day', 2, NULL, 150.00, 0, '020002', 1, 0, 1, '0.30');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.2', 2, 'Add for sundries and tools @ 1 % on labour', NULL, NULL, NULL, NULL, NULL, NULL, 12, '1', 1.50, 0, '020002', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.2', 3, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 151.50, 0, '020002', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.2', 4, 'Add 1 % for water charges ', NULL, NULL, NULL, NULL, NULL, NULL, 110, NULL, 1.52, 0, '020002', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.2', 5, 'Add 15 % for contractor''s profit and overheads ', NULL, NULL, NULL, NULL, NULL, NULL, 250, NULL, 22.95, 0, '020002', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.2', 6, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 175.97, 0, '020002', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.2', 7, 'Rate per cum', NULL, NULL, NULL, NULL, NULL, NULL, 400, '1', 175.97, 0, '020002', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '2.2', 8, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 175.95, 1, '020002', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 1, 'Cement (ordinary grade)', '0101', 0.16, NULL, 6000, 1, 'tonne', 5, NULL, 960.00, 0, '04000101', 1, 0, 1, '0.16');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 2, 'Coarse sand', '0102', 0.45, NULL, 1200, 1, 'cum', 5, NULL, 540.00, 0, '04000101', 1, 0, 1, '0.45');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 3, 'Stone aggregate, graded, 40 mm nominal size', '0103', 0.9, NULL, 1300, 1, 'cum', 5, NULL, 1170.00, 0, '04000101', 1, 0, 1, '0.90');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 4, 'Carriage of materials by mechanical transport (average lead)', '0401', 1.35, NULL, 80, 1, 'cum', 4, NULL, 108.00, 0, '04000101', 1, 0, 1, '1.35');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 5, 'Mason', '0201', 0.1, NULL, 700, 1, 'day', 2, NULL, 70.00, 0, '04000101', 1, 0, 1, '0.10');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 6, 'Labourer (unskilled)', '0202', 1.6, NULL, 500, 1, 'day', 2, NULL, 800.00, 0, '04000101', 1, 0, 1, '1.60');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 7, 'Concrete mixer, hire and running charges', '0301', 0.07, NULL, 1500, 1, 'day', 1, NULL, 105.00, 0, '04000101', 1, 0, 1, '0.07');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 8, 'Labour for mixing, laying and curing concrete', '0251', 1, NULL, 150, 1, 'cum', 3, NULL, 150.00, 0, '04000101', 1, 0, 1, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 9, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 3903.00, 0, '04000101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 10, 'Add 1 % for water charges ', NULL, NULL, NULL, NULL, NULL, NULL, 110, NULL, 39.03, 0, '04000101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 11, 'Add 15 % for contractor''s profit and overheads ', NULL, NULL, NULL, NULL, NULL, NULL, 250, NULL, 591.30, 0, '04000101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 12, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 4533.33, 0, '04000101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 13, 'Rate per cum', NULL, NULL, NULL, NULL, NULL, NULL, 400, '1', 4533.33, 0, '04000101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.1', 14, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 4533.35, 1, '04000101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 1, 'Cement (ordinary grade)', '0101', 0.32, NULL, 6000, 1, 'tonne', 5, NULL, 1920.00, 0, '04000102', 1, 0, 1, '0.32');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 2, 'Coarse sand', '0102', 0.44, NULL, 1200, 1, 'cum', 5, NULL, 528.00, 0, '04000102', 1, 0, 1, '0.44');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 3, 'Stone aggregate, graded, 20 mm nominal size', '0104', 0.88, NULL, 1400, 1, 'cum', 5, NULL, 1232.00, 0, '04000102', 1, 0, 1, '0.88');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 4, 'Carriage of materials by mechanical transport (average lead)', '0401', 1.32, NULL, 80, 1, 'cum', 4, NULL, 105.60, 0, '04000102', 1, 0, 1, '1.32');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 5, 'Mason', '0201', 0.17, NULL, 700, 1, 'day', 2, NULL, 119.00, 0, '04000102', 1, 0, 1, '0.17');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 6, 'Labourer (unskilled)', '0202', 2, NULL, 500, 1, 'day', 2, NULL, 1000.00, 0, '04000102', 1, 0, 1, '2.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 7, 'Concrete mixer, hire and running charges', '0301', 0.07, NULL, 1500, 1, 'day', 1, NULL, 105.00, 0, '04000102', 1, 0, 1, '0.07');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 8, 'Labour for mixing, laying and curing concrete', '0251', 1, NULL, 150, 1, 'cum', 3, NULL, 150.00, 0, '04000102', 1, 0, 1, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 9, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 5159.60, 0, '04000102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 10, 'Add 1 % for water charges ', NULL, NULL, NULL, NULL, NULL, NULL, 110, NULL, 51.60, 0, '04000102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 11, 'Add 15 % for contractor''s profit and overheads ', NULL, NULL, NULL, NULL, NULL, NULL, 250, NULL, 781.68, 0, '04000102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 12, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 5992.88, 0, '04000102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 13, 'Rate per cum', NULL, NULL, NULL, NULL, NULL, NULL, 400, '1', 5992.88, 0, '04000102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '4.1.2', 14, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 5992.90, 1, '04000102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 1, 'Common burnt clay bricks', '0105', 500, NULL, 6000, 1000, '1000 Nos', 5, NULL, 3000.00, 0, '060001', 1, 0, 1, '500.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 2, 'Cement mortar 1:6 (1 cement : 6 coarse sand)', '0110', 0.25, NULL, 3080.00, 1, 'cum', 20, NULL, 770.00, 0, '060001', 1, 1, 1, '0.25');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 3, 'Carriage of materials by mechanical transport (average lead)', '0401', 0.5, NULL, 80, 1, 'cum', 4, NULL, 40.00, 0, '060001', 1, 0, 1, '0.50');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 4, 'Mason', '0201', 0.71, NULL, 700, 1, 'day', 2, NULL, 497.00, 0, '060001', 1, 0, 1, '0.71');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 5, 'Labourer (unskilled)', '0202', 1, NULL, 500, 1, 'day', 2, NULL, 500.00, 0, '060001', 1, 0, 1, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 6, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 4807.00, 0, '060001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 7, 'Add 1 % for water charges  on all except (A) i.e. on (4807.00 - 770.00) = 4037.00', NULL, NULL, NULL, NULL, NULL, NULL, 110, NULL, 40.37, 0, '060001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 8, 'Add 15 % for contractor''s profit and overheads  on all except (A) i.e. on (4847.37 - 770.00) = 4077.37', NULL, NULL, NULL, NULL, NULL, NULL, 250, NULL, 611.61, 0, '060001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 9, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 5458.98, 0, '060001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 10, 'Rate per cum', NULL, NULL, NULL, NULL, NULL, NULL, 400, '1', 5458.98, 0, '060001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '6.1', 11, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 5459.00, 1, '060001', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 1, 'Cement mortar 1:4 (1 cement : 4 coarse sand)', '0111', 0.15, NULL, 3620.00, 1, 'cum', 20, NULL, 543.00, 0, '1300010101', 1, 1, 10, '0.15');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 2, 'Mason', '0201', 1, NULL, 700, 1, 'day', 2, NULL, 700.00, 0, '1300010101', 1, 0, 10, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 3, 'Labourer (unskilled)', '0202', 1, NULL, 500, 1, 'day', 2, NULL, 500.00, 0, '1300010101', 1, 0, 10, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 4, 'Add for sundries and tools @ 1 % on labour', NULL, NULL, NULL, NULL, NULL, NULL, 12, '1', 12.00, 0, '1300010101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 5, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 1755.00, 0, '1300010101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 6, 'Add 1 % for water charges  on all except (A) i.e. on (1755.00 - 543.00) = 1212.00', NULL, NULL, NULL, NULL, NULL, NULL, 110, NULL, 12.12, 0, '1300010101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 7, 'Add 15 % for contractor''s profit and overheads  on all except (A) i.e. on (1767.12 - 543.00) = 1224.12', NULL, NULL, NULL, NULL, NULL, NULL, 250, NULL, 183.62, 0, '1300010101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 8, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 1950.74, 0, '1300010101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 9, 'Rate per sqm', NULL, NULL, NULL, NULL, NULL, NULL, 400, '10', 195.07, 0, '1300010101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.1', 10, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 195.05, 1, '1300010101', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 1, 'Cement mortar 1:6 (1 cement : 6 coarse sand)', '0110', 0.15, NULL, 3080.00, 1, 'cum', 20, NULL, 462.00, 0, '1300010102', 1, 1, 10, '0.15');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 2, 'Mason', '0201', 1, NULL, 700, 1, 'day', 2, NULL, 700.00, 0, '1300010102', 1, 0, 10, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 3, 'Labourer (unskilled)', '0202', 1, NULL, 500, 1, 'day', 2, NULL, 500.00, 0, '1300010102', 1, 0, 10, '1.00');
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 4, 'Add for sundries and tools @ 1 % on labour', NULL, NULL, NULL, NULL, NULL, NULL, 12, '1', 12.00, 0, '1300010102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 5, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 100, NULL, 1674.00, 0, '1300010102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 6, 'Add 1 % for water charges  on all except (A) i.e. on (1674.00 - 462.00) = 1212.00', NULL, NULL, NULL, NULL, NULL, NULL, 110, NULL, 12.12, 0, '1300010102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 7, 'Add 15 % for contractor''s profit and overheads  on all except (A) i.e. on (1686.12 - 462.00) = 1224.12', NULL, NULL, NULL, NULL, NULL, NULL, 250, NULL, 183.62, 0, '1300010102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 8, 'Total', NULL, NULL, NULL, NULL, NULL, NULL, 300, NULL, 1869.74, 0, '1300010102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 9, 'Rate per sqm', NULL, NULL, NULL, NULL, NULL, NULL, 400, '10', 186.97, 0, '1300010102', 1, 0, 1, NULL);
INSERT INTO AnalysisC2012 (DBID, ItemId, SrNo, MatDesc, MatId, Qty, QUnit, Price, NUnit, PUnit, OffSetNo, Equation, [Total], Round5, SortId, AnalysisLevel, SubAnalysis, NAUnit, cQty) VALUES ('C2012', '13.1.1.2', 10, 'Say', NULL, NULL, NULL, NULL, NULL, NULL, 600, NULL, 186.95, 1, '1300010102', 1, 0, 1, NULL);

CREATE TABLE MaterialsC2012 (
    DBID nvarchar(15) COLLATE NOCASE NOT NULL,
    MatId nvarchar(15) COLLATE NOCASE NOT NULL,
    MatName ntext,
    NUnit int,
    Unit nvarchar(25),
    Price float,
    NAUnit float,
    ForPurchase bit NOT NULL DEFAULT 0,
    [Type] int NOT NULL,
    LastDate datetime NOT NULL DEFAULT (datetime('now','localtime')),
    SRItem bit NOT NULL DEFAULT 0,
    Cat nvarchar(1),
    MatIDN nvarchar(15),
    PRIMARY KEY (DBID, MatId)
);
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0101', 'Cement (ordinary grade)', 1, 'tonne', 6000, 1, 0, 5, 1, 'A');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0102', 'Coarse sand', 1, 'cum', 1200, 1, 0, 5, 1, '5');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0103', 'Stone aggregate, graded, 40 mm nominal size', 1, 'cum', 1300, 1, 0, 5, 1, '5');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0104', 'Stone aggregate, graded, 20 mm nominal size', 1, 'cum', 1400, 1, 0, 5, 1, '5');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0105', 'Common burnt clay bricks', 1000, '1000 Nos', 6000, 1, 0, 5, 1, '5');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0106', 'Fine sand', 1, 'cum', 900, 1, 0, 5, 1, '5');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0107', 'Steel reinforcement bars', 1, 'kg', 60, 1, 0, 5, 1, 'D');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0110', 'Cement mortar 1:6 (1 cement : 6 coarse sand)', 1, 'cum', 3080.00, 1, 1, 5, 1, '5');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0111', 'Cement mortar 1:4 (1 cement : 4 coarse sand)', 1, 'cum', 3620.00, 1, 1, 5, 1, '5');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0201', 'Mason', 1, 'day', 700, 1, 0, 2, 1, '2');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0202', 'Labourer (unskilled)', 1, 'day', 500, 1, 0, 2, 1, '2');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0251', 'Labour for mixing, laying and curing concrete', 1, 'cum', 150, 1, 0, 3, 1, '3');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0301', 'Concrete mixer, hire and running charges', 1, 'day', 1500, 1, 0, 1, 1, '1');
INSERT INTO MaterialsC2012 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, [Type], SRItem, Cat) VALUES ('C2012', '0401', 'Carriage of materials by mechanical transport (average lead)', 1, 'cum', 80, 1, 0, 4, 1, '4');

CREATE TABLE LocationsC2012 (
    LocID integer PRIMARY KEY AUTOINCREMENT,
    LocName nvarchar(100) NOT NULL UNIQUE
);
INSERT INTO LocationsC2012 (LocID, LocName) VALUES (1, 'Sample Town');

CREATE TABLE MarketRatesC2012 (
    LocID int,
    DBID nvarchar(15) COLLATE NOCASE,
    MatId nvarchar(10) COLLATE NOCASE,
    MktPrice float NOT NULL DEFAULT 0,
    ID integer PRIMARY KEY AUTOINCREMENT,
    BP float NOT NULL DEFAULT 0,
    Discount float NOT NULL DEFAULT 0,
    ED float NOT NULL DEFAULT 0,
    VAT float NOT NULL DEFAULT 0
);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0101', 6600.00, 6600.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0102', 1320.00, 1320.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0103', 1430.00, 1430.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0104', 1540.00, 1540.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0105', 6600.00, 6600.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0106', 990.00, 990.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0107', 66.00, 66.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0110', 3388.00, 3388.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0111', 3982.00, 3982.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0201', 770.00, 770.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0202', 550.00, 550.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0251', 165.00, 165.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0301', 1650.00, 1650.00);
INSERT INTO MarketRatesC2012 (LocID, DBID, MatId, MktPrice, BP) VALUES (1, 'C2012', '0401', 88.00, 88.00);

CREATE TABLE FormsC2012 (
    QTText1 ntext,
    QTText2 ntext,
    QTText3 ntext,
    QTText4 ntext,
    NITText1 ntext,
    NITText2 ntext,
    NITText3 float,
    NITText4 float,
    NITText5 float,
    NITText6 nvarchar(100),
    NITText7 nvarchar(100),
    NITText8 nvarchar(100),
    NITText9 nvarchar(100),
    NITText10 nvarchar(100),
    NITText11 nvarchar(100),
    NITText12 nvarchar(100),
    NITText13 nvarchar(100),
    NITText14 nvarchar(100),
    NITText15 nvarchar(100),
    NITText16 nvarchar(100),
    NITText17 nvarchar(100),
    NITText18 nvarchar(100),
    NITText19 nvarchar(50),
    NITText20 nvarchar(50),
    NITText21 nvarchar(50),
    NITText22 nvarchar(50),
    NITText23 nvarchar(50),
    NITText24 nvarchar(10),
    PQText1 ntext,
    PQText2 ntext,
    PQText3 ntext,
    PQText4 ntext,
    TSText1 nvarchar(100),
    TSText2 ntext,
    TSText3 ntext,
    TSText4 ntext,
    AwardText1 nvarchar(100),
    AwardText2 ntext,
    AwardText3 ntext,
    AwardText4 ntext,
    AwardText5 float,
    AwardText6 float,
    AwardText7 float,
    AwardText8 nvarchar(100),
    AwardText9 nvarchar(100),
    AwardText10 nvarchar(100),
    AwardText11 nvarchar(100),
    AwardText12 nvarchar(100),
    AwardText13 nvarchar(100),
    AwardText14 nvarchar(100),
    AwardText15 nvarchar(100),
    AwardText16 nvarchar(100),
    AwardText17 nvarchar(100),
    AwardText18 nvarchar(100),
    AwardText19 nvarchar(100),
    TEXText1 ntext,
    TEXText2 ntext,
    TEXText3 ntext,
    TEXText4 ntext,
    SCNText1 ntext,
    SCNText2 ntext,
    SCNText3 ntext,
    SCNText4 ntext,
    FNText1 ntext,
    FNText2 ntext,
    FNText3 ntext,
    FNText4 ntext,
    Misc1Text1 ntext,
    Misc1Text2 ntext,
    Misc1Text3 ntext,
    Misc1Text4 ntext,
    Misc2Text1 float,
    Misc2Text2 float,
    Misc2Text3 float,
    Misc2Text4 float,
    Misc3Text1 float,
    Misc3Text2 float,
    Misc3Text3 float,
    Misc3Text4 float DEFAULT 15,
    DevLimit float,
    TaxIT float,
    TaxSCIT float,
    TaxVAT float,
    TaxServ float,
    TaxCess float,
    TaxESI float,
    TaxEPF float,
    SDDeduc float,
    Water float NOT NULL DEFAULT 1,
    BillDedn1Des nvarchar(100),
    BillDedn2Des nvarchar(100),
    BillDedn3Des nvarchar(100),
    BillDedn4Des nvarchar(100),
    BillDedn5Des nvarchar(100),
    BillDedn1Perc float,
    BillDedn2Perc float,
    BillDedn3Perc float,
    BillDedn4Perc float,
    BillDedn5Perc float,
    EMD float NOT NULL DEFAULT 0,
    WCText nvarchar(50),
    EstId smallint NOT NULL DEFAULT 1 PRIMARY KEY,
    quary float NOT NULL DEFAULT 5,
    soil float NOT NULL DEFAULT 5,
    flyash float NOT NULL DEFAULT 5,
    preCast float NOT NULL DEFAULT 5,
    BOM float NOT NULL DEFAULT 5,
    OHMorth float NOT NULL DEFAULT 10
);
INSERT INTO FormsC2012 (EstId) VALUES (1);

-- Work tables of myDataAccess.updateAnalLevel.
CREATE TABLE L2 (
    MatId nvarchar(15) COLLATE NOCASE
);
CREATE TABLE L3 (
    MatId nvarchar(15) COLLATE NOCASE
);
CREATE TABLE L4 (
    MatId nvarchar(15) COLLATE NOCASE
);
CREATE TABLE L5 (
    MatId nvarchar(15) COLLATE NOCASE
);

-- Carriage (lead) analyses copied into estimates by cCopyAnalysis.
CREATE TABLE LeadHier (
    ItemId nvarchar(15) COLLATE NOCASE NOT NULL PRIMARY KEY,
    EFDescr ntext
);
INSERT INTO LeadHier (ItemId, EFDescr) VALUES ('1.1.A', 'Carriage of earth, sand, aggregate and bricks by mechanical transport including loading and unloading, per cum (sample lead slabs)');

CREATE TABLE AnalysisCalcutta (
    ItemId nvarchar(15) COLLATE NOCASE,
    MatId nvarchar(15) COLLATE NOCASE,
    Qty float
);

-- Skeleton rows that cEditItem.addAnalysis copies into a new analysis (Civil for C* schedules).
CREATE TABLE AnalysisNewCivil (
    SortNo int NOT NULL PRIMARY KEY,
    OffsetNo smallint,
    MatDesc ntext,
    Equation nvarchar(250),
    [Round] int,
    Round5 bit NOT NULL DEFAULT 0
);
INSERT INTO AnalysisNewCivil (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (1, 100, 'Total', NULL, 2, 0);
INSERT INTO AnalysisNewCivil (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (2, 110, 'Add for water charges', NULL, 2, 0);
INSERT INTO AnalysisNewCivil (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (3, 200, 'Net amount', NULL, 2, 0);
INSERT INTO AnalysisNewCivil (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (4, 250, 'Add for contractor''s profit and overheads', NULL, 2, 0);
INSERT INTO AnalysisNewCivil (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (5, 300, 'Total', NULL, 2, 0);
INSERT INTO AnalysisNewCivil (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (6, 400, 'Rate per unit', '1', 2, 0);
INSERT INTO AnalysisNewCivil (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (7, 600, 'Say', NULL, 2, 1);
CREATE TABLE AnalysisNewElec (
    SortNo int NOT NULL PRIMARY KEY,
    OffsetNo smallint,
    MatDesc ntext,
    Equation nvarchar(250),
    [Round] int,
    Round5 bit NOT NULL DEFAULT 0
);
INSERT INTO AnalysisNewElec (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (1, 100, 'Total', NULL, 2, 0);
INSERT INTO AnalysisNewElec (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (2, 120, 'T & P charges', NULL, 2, 0);
INSERT INTO AnalysisNewElec (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (3, 200, 'Net amount', NULL, 2, 0);
INSERT INTO AnalysisNewElec (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (4, 220, 'Overheads and profit', NULL, 2, 0);
INSERT INTO AnalysisNewElec (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (5, 300, 'Total', NULL, 2, 0);
INSERT INTO AnalysisNewElec (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (6, 400, 'Rate per unit', '1', 2, 0);
INSERT INTO AnalysisNewElec (SortNo, OffsetNo, MatDesc, Equation, [Round], Round5) VALUES (7, 600, 'Say', NULL, 2, 1);
