-- Program-wide database (cnEstimate) and, because "New" copies this file, the template of every
-- estimate. It is shipped at the stamp 07112013 of the upgrade chain in
-- frmControlPanel.openSelectedEst: the columns of the steps before it and of the steps that check
-- for theirs are present, and Reps/RepsSigns/Signs are created and seeded as
-- cRepSigns.doCreate4Reps makes them. The columns of the steps that add without checking (materials
-- BP/Discount/ED/VAT and Cat/Cat1, analysis RType) are left to the chain, so a new estimate and an
-- imported one (whose stamp the import clears) both get them once, on their first open.
-- Default passwords (Branch): administrator "admin", user "user".

-- One row. LastEst is used in the program-wide copy only (cdFormat.updateLastEst/readLastEst).
CREATE TABLE EstNames (
    EstID smallint NOT NULL DEFAULT 1 PRIMARY KEY,
    EstName nvarchar(100),
    EstDesc ntext,
    SRValue money,
    GTotal money,
    CostIndxOn nvarchar(15),
    ContOn nvarchar(15) NOT NULL DEFAULT 'All',
    CostIndxPerc float NOT NULL DEFAULT 0,
    CostIndxVal money,
    ContPerc float NOT NULL DEFAULT 0,
    ContVal money NOT NULL DEFAULT 0,
    DeptPerc float NOT NULL DEFAULT 0,
    DeptVal money,
    TSNo nvarchar(50),
    AgreeNo nvarchar(50),
    TenderNo bigint,
    Tenderer nvarchar(100),
    SHead bit NOT NULL DEFAULT 0,
    TenderType bit NOT NULL DEFAULT 0,
    MinAmt4Purchase money,
    [Round] smallint NOT NULL DEFAULT 0,
    TotAfterRound money,
    WcText nvarchar(50),
    GTotalRound money,
    TotAftCI money,
    TotAftCont money,
    TotAftDept money,
    SubEst bit NOT NULL DEFAULT 0,
    PrintOR bit NOT NULL DEFAULT 0,
    Hindi smallint,
    ItemOrder nvarchar(1),
    strCond nvarchar(10),
    Abc bit NOT NULL DEFAULT 0,
    strDC nvarchar(100),
    BillDiscOnTotal bit NOT NULL DEFAULT 0,
    EstimteNo nvarchar(10),
    Locked int,
    AAESHA nvarchar(1),
    AAESNO nvarchar(50),
    SDPercent money NOT NULL DEFAULT 0,
    STPercent money NOT NULL DEFAULT 0,
    ITPercent money NOT NULL DEFAULT 0,
    SCPercent money NOT NULL DEFAULT 0,
    DiscPerc float NOT NULL DEFAULT 0,
    LastBillNo int,
    strWords ntext,
    strCIndex ntext,
    CostFactor float,
    LastEst nvarchar(100)
);
INSERT INTO EstNames (EstID, CostIndxOn, ContOn, TenderNo, [Round], Hindi, ItemOrder, strCond, EstimteNo, Locked, AAESHA, LastBillNo) VALUES (1, 'SR', 'All', 0, 0, 0, 'I', '0', '07112013', 0, 'E', 0);

-- One row (clDBNames.doCreateForms layout).
CREATE TABLE Forms (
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
INSERT INTO Forms (EstId) VALUES (1);

-- One row. SuperPW/UserPW are the administrator and user passwords (myDataAccess.checkPassword).
CREATE TABLE Branch (
    EstID smallint NOT NULL DEFAULT 1 PRIMARY KEY,
    State nvarchar(100),
    Branch nvarchar(100),
    Division nvarchar(100),
    SubDivision nvarchar(100),
    Govt nvarchar(100),
    Dept nvarchar(100),
    Doc nvarchar(100),
    Label1 nvarchar(50),
    Label2 nvarchar(50),
    UserType bit,
    Stamp1 nvarchar(150),
    Stamp2 nvarchar(150),
    Stamp3 nvarchar(150),
    Stamp4 nvarchar(150),
    Stamp5 nvarchar(150),
    SuperPW nvarchar(50) NOT NULL DEFAULT '',
    UserPW nvarchar(50) NOT NULL DEFAULT ''
);
INSERT INTO Branch (EstID, State, Branch, Division, SubDivision, Govt, Dept, Doc, Label1, Label2, UserType, Stamp1, Stamp2, Stamp3, SuperPW, UserPW) VALUES (1, 'Sample State', 'Buildings Branch', 'Sample Division', 'Sample Sub-Division', 'Government of Sample State', 'Public Works Department', 'Estimate', 'Name of work', 'Estimated cost', 1, 'Executive Engineer', 'Assistant Engineer', 'Junior Engineer', 'admin', 'user');

-- One row (cdHistory, cdCopyHist, cReport.GetHistory).
CREATE TABLE History (
    EstID smallint NOT NULL DEFAULT 1 PRIMARY KEY,
    Major ntext,
    Minor ntext,
    DetailHead ntext,
    Detail ntext,
    PreparedBy ntext,
    History ntext,
    Design ntext,
    Specification ntext,
    WCEst ntext,
    TandP ntext,
    Land ntext,
    [Rate] ntext,
    Method ntext,
    [Time] ntext,
    Cost ntext,
    PDes ntext,
    PSpec ntext,
    PWc ntext,
    PTP ntext,
    PLand ntext,
    PRate ntext,
    PMeth ntext,
    PTime ntext,
    PCost ntext,
    QuotHead ntext,
    QuotCond ntext,
    PN1Head1 ntext,
    PN1Head2 ntext,
    PN2Head1 ntext,
    PN2Head2 ntext
);
INSERT INTO History (EstID) VALUES (1);

-- Program-wide tables: tenderer address book and the registration record (filled on first run).
CREATE TABLE Companies (
    CompanyID integer PRIMARY KEY AUTOINCREMENT,
    CompanyName nvarchar(100),
    Address nvarchar(250),
    Phone nvarchar(50),
    CompanyType nvarchar(1)
);
CREATE TABLE Customer (
    Name nvarchar(100),
    Address1 nvarchar(250),
    City nvarchar(100),
    Phone nvarchar(50),
    Fax nvarchar(50),
    admnmail nvarchar(100),
    usermail nvarchar(100),
    HDKey nvarchar(100),
    DD nvarchar(4),
    MM nvarchar(4),
    YY nvarchar(4),
    PDate datetime
);

-- Estimate item tables (one layout; ItemIn defaults 1 estimate, 2 extra, 3 substituted).
CREATE TABLE EstItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    FromSubID int,
    ItemIn tinyint NOT NULL DEFAULT 1,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SortId nvarchar(15) COLLATE NOCASE,
    GroupId nvarchar(15) COLLATE NOCASE,
    GorI int,
    Special bit NOT NULL DEFAULT 0,
    ItemNo int,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    HUnit nvarchar(150),
    EBDescr nvarchar(250),
    EFDescr ntext,
    HBDescr nvarchar(250),
    HFDescr ntext,
    EUnit nvarchar(150),
    NUnit int,
    NAUnit float,
    Price money,
    Qty float,
    PQty float,
    Lead float,
    LeadUnit nvarchar(25),
    LeadType tinyint,
    Occurs tinyint,
    OriginalPrice money NOT NULL DEFAULT 0,
    OriginalAmount money,
    JustPrice money,
    JustAmount money,
    AgreedPrice money,
    AgreedAmount money,
    QuotPrice money,
    QuotAmount money,
    AhrAlrJustRate money,
    AhrAlrJustAmount money,
    L1Amount money,
    L1Rate float,
    OrgAmtText nvarchar(10),
    Analysis bit NOT NULL DEFAULT 0,
    Just bit,
    SRItem bit NOT NULL DEFAULT 0,
    Cement float,
    Wcement float,
    Bitumen float,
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
    MeasurYN tinyint,
    GroupNo int,
    GroupSLNo nvarchar(20),
    EstItemID nvarchar(20) COLLATE NOCASE,
    Material money NOT NULL DEFAULT 0,
    Labour money NOT NULL DEFAULT 0,
    Carriage money NOT NULL DEFAULT 0,
    Machinery money NOT NULL DEFAULT 0,
    [Others] money NOT NULL DEFAULT 0,
    TotalML money NOT NULL DEFAULT 0,
    A money NOT NULL DEFAULT 0,
    B money NOT NULL DEFAULT 0,
    C money NOT NULL DEFAULT 0,
    D money NOT NULL DEFAULT 0,
    E money NOT NULL DEFAULT 0
);
CREATE TABLE EstItems1 (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    FromSubID int,
    ItemIn tinyint NOT NULL DEFAULT 1,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SortId nvarchar(15) COLLATE NOCASE,
    GroupId nvarchar(15) COLLATE NOCASE,
    GorI int,
    Special bit NOT NULL DEFAULT 0,
    ItemNo int,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    HUnit nvarchar(150),
    EBDescr nvarchar(250),
    EFDescr ntext,
    HBDescr nvarchar(250),
    HFDescr ntext,
    EUnit nvarchar(150),
    NUnit int,
    NAUnit float,
    Price money,
    Qty float,
    PQty float,
    Lead float,
    LeadUnit nvarchar(25),
    LeadType tinyint,
    Occurs tinyint,
    OriginalPrice money NOT NULL DEFAULT 0,
    OriginalAmount money,
    JustPrice money,
    JustAmount money,
    AgreedPrice money,
    AgreedAmount money,
    QuotPrice money,
    QuotAmount money,
    AhrAlrJustRate money,
    AhrAlrJustAmount money,
    L1Amount money,
    L1Rate float,
    OrgAmtText nvarchar(10),
    Analysis bit NOT NULL DEFAULT 0,
    Just bit,
    SRItem bit NOT NULL DEFAULT 0,
    Cement float,
    Wcement float,
    Bitumen float,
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
    MeasurYN tinyint,
    GroupNo int,
    GroupSLNo nvarchar(20),
    EstItemID nvarchar(20) COLLATE NOCASE,
    Material money NOT NULL DEFAULT 0,
    Labour money NOT NULL DEFAULT 0,
    Carriage money NOT NULL DEFAULT 0,
    Machinery money NOT NULL DEFAULT 0,
    [Others] money NOT NULL DEFAULT 0,
    TotalML money NOT NULL DEFAULT 0,
    A money NOT NULL DEFAULT 0,
    B money NOT NULL DEFAULT 0,
    C money NOT NULL DEFAULT 0,
    D money NOT NULL DEFAULT 0,
    E money NOT NULL DEFAULT 0
);
CREATE TABLE EstItems2 (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    FromSubID int,
    ItemIn tinyint NOT NULL DEFAULT 1,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SortId nvarchar(15) COLLATE NOCASE,
    GroupId nvarchar(15) COLLATE NOCASE,
    GorI int,
    Special bit NOT NULL DEFAULT 0,
    ItemNo int,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    HUnit nvarchar(150),
    EBDescr nvarchar(250),
    EFDescr ntext,
    HBDescr nvarchar(250),
    HFDescr ntext,
    EUnit nvarchar(150),
    NUnit int,
    NAUnit float,
    Price money,
    Qty float,
    PQty float,
    Lead float,
    LeadUnit nvarchar(25),
    LeadType tinyint,
    Occurs tinyint,
    OriginalPrice money NOT NULL DEFAULT 0,
    OriginalAmount money,
    JustPrice money,
    JustAmount money,
    AgreedPrice money,
    AgreedAmount money,
    QuotPrice money,
    QuotAmount money,
    AhrAlrJustRate money,
    AhrAlrJustAmount money,
    L1Amount money,
    L1Rate float,
    OrgAmtText nvarchar(10),
    Analysis bit NOT NULL DEFAULT 0,
    Just bit,
    SRItem bit NOT NULL DEFAULT 0,
    Cement float,
    Wcement float,
    Bitumen float,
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
    MeasurYN tinyint,
    GroupNo int,
    GroupSLNo nvarchar(20),
    EstItemID nvarchar(20) COLLATE NOCASE,
    Material money NOT NULL DEFAULT 0,
    Labour money NOT NULL DEFAULT 0,
    Carriage money NOT NULL DEFAULT 0,
    Machinery money NOT NULL DEFAULT 0,
    [Others] money NOT NULL DEFAULT 0,
    TotalML money NOT NULL DEFAULT 0,
    A money NOT NULL DEFAULT 0,
    B money NOT NULL DEFAULT 0,
    C money NOT NULL DEFAULT 0,
    D money NOT NULL DEFAULT 0,
    E money NOT NULL DEFAULT 0
);
CREATE TABLE ExtraItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    FromSubID int,
    ItemIn tinyint NOT NULL DEFAULT 2,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SortId nvarchar(15) COLLATE NOCASE,
    GroupId nvarchar(15) COLLATE NOCASE,
    GorI int,
    Special bit NOT NULL DEFAULT 0,
    ItemNo int,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    HUnit nvarchar(150),
    EBDescr nvarchar(250),
    EFDescr ntext,
    HBDescr nvarchar(250),
    HFDescr ntext,
    EUnit nvarchar(150),
    NUnit int,
    NAUnit float,
    Price money,
    Qty float,
    PQty float,
    Lead float,
    LeadUnit nvarchar(25),
    LeadType tinyint,
    Occurs tinyint,
    OriginalPrice money NOT NULL DEFAULT 0,
    OriginalAmount money,
    JustPrice money,
    JustAmount money,
    AgreedPrice money,
    AgreedAmount money,
    QuotPrice money,
    QuotAmount money,
    AhrAlrJustRate money,
    AhrAlrJustAmount money,
    L1Amount money,
    L1Rate float,
    OrgAmtText nvarchar(10),
    Analysis bit NOT NULL DEFAULT 0,
    Just bit,
    SRItem bit NOT NULL DEFAULT 0,
    Cement float,
    Wcement float,
    Bitumen float,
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
    MeasurYN tinyint,
    GroupNo int,
    GroupSLNo nvarchar(20),
    EstItemID nvarchar(20) COLLATE NOCASE,
    Material money NOT NULL DEFAULT 0,
    Labour money NOT NULL DEFAULT 0,
    Carriage money NOT NULL DEFAULT 0,
    Machinery money NOT NULL DEFAULT 0,
    [Others] money NOT NULL DEFAULT 0,
    TotalML money NOT NULL DEFAULT 0,
    A money NOT NULL DEFAULT 0,
    B money NOT NULL DEFAULT 0,
    C money NOT NULL DEFAULT 0,
    D money NOT NULL DEFAULT 0,
    E money NOT NULL DEFAULT 0
);
CREATE TABLE SubsItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    FromSubID int,
    ItemIn tinyint NOT NULL DEFAULT 3,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SortId nvarchar(15) COLLATE NOCASE,
    GroupId nvarchar(15) COLLATE NOCASE,
    GorI int,
    Special bit NOT NULL DEFAULT 0,
    ItemNo int,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    HUnit nvarchar(150),
    EBDescr nvarchar(250),
    EFDescr ntext,
    HBDescr nvarchar(250),
    HFDescr ntext,
    EUnit nvarchar(150),
    NUnit int,
    NAUnit float,
    Price money,
    Qty float,
    PQty float,
    Lead float,
    LeadUnit nvarchar(25),
    LeadType tinyint,
    Occurs tinyint,
    OriginalPrice money NOT NULL DEFAULT 0,
    OriginalAmount money,
    JustPrice money,
    JustAmount money,
    AgreedPrice money,
    AgreedAmount money,
    QuotPrice money,
    QuotAmount money,
    AhrAlrJustRate money,
    AhrAlrJustAmount money,
    L1Amount money,
    L1Rate float,
    OrgAmtText nvarchar(10),
    Analysis bit NOT NULL DEFAULT 0,
    Just bit,
    SRItem bit NOT NULL DEFAULT 0,
    Cement float,
    Wcement float,
    Bitumen float,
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
    MeasurYN tinyint,
    GroupNo int,
    GroupSLNo nvarchar(20),
    EstItemID nvarchar(20) COLLATE NOCASE,
    Material money NOT NULL DEFAULT 0,
    Labour money NOT NULL DEFAULT 0,
    Carriage money NOT NULL DEFAULT 0,
    Machinery money NOT NULL DEFAULT 0,
    [Others] money NOT NULL DEFAULT 0,
    TotalML money NOT NULL DEFAULT 0,
    A money NOT NULL DEFAULT 0,
    B money NOT NULL DEFAULT 0,
    C money NOT NULL DEFAULT 0,
    D money NOT NULL DEFAULT 0,
    E money NOT NULL DEFAULT 0
);
CREATE TABLE EstItemsQM (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIN tinyint NOT NULL DEFAULT 1,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    Occurs tinyint,
    Descr nvarchar(250),
    Num float,
    L float,
    B float,
    H float,
    W float,
    Qty float
);

-- Analysis, hierarchy, analysed-item, material and material-per-item tables (Est*, Ext*, Subs*).
-- Materials' Special: -1 heading, 1 total row, 0 (the default) a material as cEstMakeMat adds it.
CREATE TABLE EstAnalysis (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 1,
    Occurs tinyint,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SrNo smallint,
    MatDesc ntext,
    MatId nvarchar(15) COLLATE NOCASE,
    Qty float,
    cQty nvarchar(25),
    PQty float,
    QUnit nvarchar(25),
    Price money,
    NUnit int,
    NAUnit float NOT NULL DEFAULT 1,
    PUnit nvarchar(25),
    OffSetNo smallint,
    Equation nvarchar(250),
    [Total] money,
    RoundOn int,
    Round5 bit NOT NULL DEFAULT 0,
    SortId nvarchar(15) COLLATE NOCASE,
    AnalysisLevel int,
    SubAnalysis bit,
    G8 money,
    HL float,
    Wastage float,
    Exl float,
    SLNo nvarchar(20)
);
CREATE TABLE EstAnalHier (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    HierID nvarchar(15) COLLATE NOCASE,
    Occurs tinyint,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    AnalysisLevel int,
    SortID nvarchar(15) COLLATE NOCASE
);
CREATE TABLE EstAnalItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 1,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    EFDescr ntext
);
CREATE TABLE EstMaterials (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 1,
    DBID nvarchar(15) COLLATE NOCASE,
    MatId nvarchar(15) COLLATE NOCASE,
    MatName ntext,
    NUnit int,
    Unit nvarchar(25),
    OriginalPrice money,
    JustPrice money,
    [Type] int,
    Special smallint NOT NULL DEFAULT 0,
    ForPurchase bit,
    BillQty float,
    Qty float NOT NULL DEFAULT 0,
    Estimated money,
    Justified money,
    Lead float,
    LeadUnit nvarchar(25),
    HL float,
    Wastage float,
    Exl float,
    DeptSupply bit NOT NULL DEFAULT 0
);
CREATE TABLE EstMatItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    MatID nvarchar(15) COLLATE NOCASE,
    Qty float NOT NULL DEFAULT 0
);
CREATE TABLE ExtAnalysis (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 2,
    Occurs tinyint,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SrNo smallint,
    MatDesc ntext,
    MatId nvarchar(15) COLLATE NOCASE,
    Qty float,
    cQty nvarchar(25),
    PQty float,
    QUnit nvarchar(25),
    Price money,
    NUnit int,
    NAUnit float NOT NULL DEFAULT 1,
    PUnit nvarchar(25),
    OffSetNo smallint,
    Equation nvarchar(250),
    [Total] money,
    RoundOn int,
    Round5 bit NOT NULL DEFAULT 0,
    SortId nvarchar(15) COLLATE NOCASE,
    AnalysisLevel int,
    SubAnalysis bit,
    G8 money,
    HL float,
    Wastage float,
    Exl float,
    SLNo nvarchar(20)
);
CREATE TABLE ExtAnalHier (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    HierID nvarchar(15) COLLATE NOCASE,
    Occurs tinyint,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    AnalysisLevel int,
    SortID nvarchar(15) COLLATE NOCASE
);
CREATE TABLE ExtAnalItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 2,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    EFDescr ntext
);
CREATE TABLE ExtMaterials (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 2,
    DBID nvarchar(15) COLLATE NOCASE,
    MatId nvarchar(15) COLLATE NOCASE,
    MatName ntext,
    NUnit int,
    Unit nvarchar(25),
    OriginalPrice money,
    JustPrice money,
    [Type] int,
    Special smallint NOT NULL DEFAULT 0,
    ForPurchase bit,
    BillQty float,
    Qty float NOT NULL DEFAULT 0,
    Estimated money,
    Justified money,
    Lead float,
    LeadUnit nvarchar(25),
    HL float,
    Wastage float,
    Exl float,
    DeptSupply bit NOT NULL DEFAULT 0
);
CREATE TABLE ExtMatItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    MatID nvarchar(15) COLLATE NOCASE,
    Qty float NOT NULL DEFAULT 0
);
CREATE TABLE SubsAnalysis (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 3,
    Occurs tinyint,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SrNo smallint,
    MatDesc ntext,
    MatId nvarchar(15) COLLATE NOCASE,
    Qty float,
    cQty nvarchar(25),
    PQty float,
    QUnit nvarchar(25),
    Price money,
    NUnit int,
    NAUnit float NOT NULL DEFAULT 1,
    PUnit nvarchar(25),
    OffSetNo smallint,
    Equation nvarchar(250),
    [Total] money,
    RoundOn int,
    Round5 bit NOT NULL DEFAULT 0,
    SortId nvarchar(15) COLLATE NOCASE,
    AnalysisLevel int,
    SubAnalysis bit,
    G8 money,
    HL float,
    Wastage float,
    Exl float,
    SLNo nvarchar(20)
);
CREATE TABLE SubsAnalHier (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    HierID nvarchar(15) COLLATE NOCASE,
    Occurs tinyint,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    AnalysisLevel int,
    SortID nvarchar(15) COLLATE NOCASE
);
CREATE TABLE SubsAnalItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 3,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    EFDescr ntext
);
CREATE TABLE SubsMaterials (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    ItemIn tinyint NOT NULL DEFAULT 3,
    DBID nvarchar(15) COLLATE NOCASE,
    MatId nvarchar(15) COLLATE NOCASE,
    MatName ntext,
    NUnit int,
    Unit nvarchar(25),
    OriginalPrice money,
    JustPrice money,
    [Type] int,
    Special smallint NOT NULL DEFAULT 0,
    ForPurchase bit,
    BillQty float,
    Qty float NOT NULL DEFAULT 0,
    Estimated money,
    Justified money,
    Lead float,
    LeadUnit nvarchar(25),
    HL float,
    Wastage float,
    Exl float,
    DeptSupply bit NOT NULL DEFAULT 0
);
CREATE TABLE SubsMatItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemID nvarchar(15) COLLATE NOCASE,
    MatID nvarchar(15) COLLATE NOCASE,
    Qty float NOT NULL DEFAULT 0
);

-- Extra and substituted item statements (GlobalClass.tableExtraSubs).
CREATE TABLE Extra (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    Authority nvarchar(250),
    Amount money,
    Closed bit NOT NULL DEFAULT 0
);
CREATE TABLE Subs (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    SubID int,
    Authority nvarchar(250),
    Amount money,
    Closed bit NOT NULL DEFAULT 0
);

-- Tenderers and their rates.
CREATE TABLE Tenderer (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    Name nvarchar(100),
    Address nvarchar(250),
    Phone nvarchar(50),
    [Total] money NOT NULL DEFAULT 0,
    Perc float,
    Enhance float NOT NULL DEFAULT 0,
    EnhanceVal money NOT NULL DEFAULT 0,
    Net money NOT NULL DEFAULT 0,
    [Rank] int NOT NULL DEFAULT 0
);
CREATE TABLE TendererRatesV (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    ContractorID int,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    Occurs tinyint,
    [Rate] money
);
CREATE TABLE TendererRatesP (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    Occurs tinyint,
    Page int,
    R1 money,
    A1 money,
    R2 money,
    A2 money,
    R3 money,
    A3 money
);

-- Bills. The running amounts below that start at 0 are not written for a first bill: cBill.makeNextBill
-- carries them forward as numbers and getBillHeadC's Payable subtracts them.
CREATE TABLE Bills (
    BillNo int NOT NULL PRIMARY KEY,
    EstID smallint NOT NULL DEFAULT 1,
    BillDate nvarchar(50),
    BillType nvarchar(20),
    [Condition] nvarchar(250),
    [Final] bit NOT NULL DEFAULT 0,
    CommDate nvarchar(150),
    ComplDate nvarchar(150),
    SD_P float,
    ST_P float,
    IT_P float,
    SCIT_P float,
    EDCess_P float,
    OtherDed1_P float,
    OtherDed2_P float,
    OtherDed3_P float,
    OtherDed4_P float,
    OtherDed5_P float,
    EMD money,
    SDAmt money,
    STAmt money,
    ITAmt money,
    SCAmt money,
    CessAmt money,
    OtherDed1 money,
    OtherDed2 money,
    OtherDed3 money,
    OtherDed4 money,
    OtherDed5 money,
    TotDed money,
    EMDDeducted money,
    LastBillAmt money DEFAULT 0,
    SinceLastBillAmt money DEFAULT 0,
    UptoDateAmt money,
    LastBillAmtD money,
    SinceLastBillAmtD money DEFAULT 0,
    UptoDateAmtD money DEFAULT 0,
    LastBillAmtAD money,
    SinceLastBillAmtAD money,
    UptoDateAmtAD money,
    TotNet money,
    BillTotal money DEFAULT 0
);
CREATE TABLE BillsItems (
    ID integer PRIMARY KEY AUTOINCREMENT,
    EstID smallint NOT NULL DEFAULT 1,
    BillID int,
    SubID int,
    ItemIn tinyint,
    Source nvarchar(2),
    DBID nvarchar(15) COLLATE NOCASE,
    ItemId nvarchar(15) COLLATE NOCASE,
    SortId nvarchar(15) COLLATE NOCASE,
    EBDescr nvarchar(250),
    EFDescr ntext,
    EUnit nvarchar(150),
    HBDescr nvarchar(250),
    HFDescr ntext,
    HUnit nvarchar(150),
    NUnit int,
    GroupId nvarchar(15) COLLATE NOCASE,
    GorI int,
    Special bit NOT NULL DEFAULT 0,
    ItemNo int,
    SLNo nvarchar(20),
    SLNoAbc nvarchar(20),
    EstSLNo nvarchar(20),
    EstSLNoAbc nvarchar(20),
    GroupNo int,
    GroupSLNo nvarchar(20),
    Cement float,
    Wcement float,
    Bitumen float,
    CementItem bit,
    Occurs tinyint,
    Lead float,
    LeadUnit nvarchar(25),
    LeadType tinyint,
    Analysis bit,
    EstRate money,
    EstAmount money,
    QtyAgr float,
    AmtAgr money,
    Qty float,
    PQty float,
    PQtyLB float,
    PQtySP float,
    AgrPrice money,
    AgreedPrice money,
    AgreedAmount money,
    AmountP money,
    AmountSP money,
    NetAmount money,
    [Final] bit,
    DevLimit money,
    DevLimitQty float,
    DevLimitAmt money,
    ExcesDevLim money,
    MktRate money,
    ExcesAmtMkt money,
    ExcesAmtAgr money,
    ExtraImpl money,
    TotalExecAmt money,
    Excess money,
    Savings money,
    SourceRow int,
    FromSubID int,
    Material money NOT NULL DEFAULT 0,
    Labour money NOT NULL DEFAULT 0,
    Carriage money NOT NULL DEFAULT 0,
    Machinery money NOT NULL DEFAULT 0,
    [Others] money NOT NULL DEFAULT 0,
    TotalML money NOT NULL DEFAULT 0,
    A money NOT NULL DEFAULT 0,
    B money NOT NULL DEFAULT 0,
    C money NOT NULL DEFAULT 0,
    D money NOT NULL DEFAULT 0,
    E money NOT NULL DEFAULT 0
);

-- Report signatures, as cRepSigns.doCreate4Reps creates and seeds them (Signs from the Branch stamps).
CREATE TABLE RepsSigns (
    RepID smallint NOT NULL,
    CellNo smallint NOT NULL,
    Desig nvarchar(10) NOT NULL,
    PRIMARY KEY (RepID, CellNo, Desig)
);
CREATE TABLE Reps (
    RepID int NOT NULL PRIMARY KEY,
    RepName nvarchar(100)
);
CREATE TABLE Signs (
    Desig nvarchar(10) NOT NULL PRIMARY KEY,
    Stamp ntext
);
INSERT INTO Reps (RepID, RepName) VALUES (600, 'Material & Labour Summary');
INSERT INTO Reps (RepID, RepName) VALUES (803, 'Schedule for Agreement');
INSERT INTO Reps (RepID, RepName) VALUES (1000, 'Analysis');
INSERT INTO Reps (RepID, RepName) VALUES (1001, 'Details of Measurements');
INSERT INTO Reps (RepID, RepName) VALUES (1, 'Detailed Estimate');
INSERT INTO Reps (RepID, RepName) VALUES (2, 'Schedule of Work (% Rate)');
INSERT INTO Reps (RepID, RepName) VALUES (3, 'Schedule of Work (Item Rate)');
INSERT INTO Reps (RepID, RepName) VALUES (4, 'Abstract of Cost-Original Estimate');
INSERT INTO Reps (RepID, RepName) VALUES (5, 'Abstract of Cost-Original Estimate (% Rate)');
INSERT INTO Reps (RepID, RepName) VALUES (6, 'Abstract of Cost-Original Estimate (Item Rate)');
INSERT INTO Reps (RepID, RepName) VALUES (7, 'Quotation');
INSERT INTO Reps (RepID, RepName) VALUES (8, 'Estimate Market Rates');
INSERT INTO Reps (RepID, RepName) VALUES (9, 'History');
INSERT INTO Reps (RepID, RepName) VALUES (10, 'Estimate Materials Rates');
INSERT INTO Reps (RepID, RepName) VALUES (11, 'Estimate Materials Rates SR');
INSERT INTO Reps (RepID, RepName) VALUES (12, 'Justification Statement');
INSERT INTO Reps (RepID, RepName) VALUES (120, 'Justification Statement Extra/Subs');
INSERT INTO Reps (RepID, RepName) VALUES (13, 'Estimate Materials & Labour');
INSERT INTO Reps (RepID, RepName) VALUES (14, 'Estimate Materials & Labour(By Item Id)');
INSERT INTO Reps (RepID, RepName) VALUES (141, 'Estimate Materials & Labour(By Item MatId)');
INSERT INTO Reps (RepID, RepName) VALUES (15, 'Extra Item Statement');
INSERT INTO Reps (RepID, RepName) VALUES (17, 'Substituted Item Statement');
INSERT INTO Reps (RepID, RepName) VALUES (18, 'Bill Schedule');
INSERT INTO Reps (RepID, RepName) VALUES (19, 'Deviation Statement');
INSERT INTO Reps (RepID, RepName) VALUES (21, 'Cement/White Cement Cunsumption Statement');
INSERT INTO Reps (RepID, RepName) VALUES (22, 'Quantity of Cement/Bitumen');
INSERT INTO Reps (RepID, RepName) VALUES (23, 'Part-Rate Statement');
INSERT INTO Reps (RepID, RepName) VALUES (24, 'Revised Estimate');
INSERT INTO Reps (RepID, RepName) VALUES (25, 'Bill Form');
INSERT INTO Reps (RepID, RepName) VALUES (101, 'Comparative Statement');
INSERT INTO Reps (RepID, RepName) VALUES (140, 'Lowest Quoted');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1, 4, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1, 5, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1, 6, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (4, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (4, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (4, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (4, 4, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (4, 5, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (4, 6, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (8, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (8, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (8, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (8, 4, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (8, 5, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (8, 6, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (9, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (9, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (9, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (9, 4, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (9, 5, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (9, 6, '');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (600, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (600, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (600, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (803, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (803, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (803, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1000, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1000, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1000, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1001, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1001, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (1001, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (2, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (2, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (2, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (3, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (3, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (3, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (5, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (5, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (5, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (6, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (6, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (6, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (7, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (7, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (7, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (10, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (10, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (10, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (11, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (11, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (11, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (12, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (12, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (12, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (120, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (120, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (120, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (13, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (13, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (13, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (14, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (14, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (14, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (141, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (141, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (141, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (15, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (15, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (15, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (17, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (17, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (17, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (18, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (18, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (18, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (19, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (19, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (19, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (21, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (21, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (21, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (22, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (22, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (22, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (23, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (23, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (23, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (24, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (24, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (24, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (25, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (25, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (25, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (101, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (101, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (101, 3, 'EE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (140, 1, 'JE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (140, 2, 'AE');
INSERT INTO RepsSigns (RepID, CellNo, Desig) VALUES (140, 3, 'EE');
INSERT INTO Signs (Desig, Stamp) VALUES ('EE', 'Executive Engineer');
INSERT INTO Signs (Desig, Stamp) VALUES ('AE', 'Assistant Engineer');
INSERT INTO Signs (Desig, Stamp) VALUES ('JE', 'Junior Engineer');
