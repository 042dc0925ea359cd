-- velvaBex database (SQL Server).
-- Month tables: the code builds some table names from a date:
--   HISTORYINFOyyyyMM  positions of one month (frmCar.lastmsg reads the current month and the two before it)
--   PhotosyyyyMM       photos of one month (FormPicBrowse.dbing)
-- Each month has its own table with the columns below; the ones written here are for 202612.

CREATE TABLE tusers (
    USERID nvarchar(50),
    PSSWORD nvarchar(50),
    userlevel nvarchar(20),
    unitCode nvarchar(50),
    unitname nvarchar(100),
    quanxian nvarchar(4000),
    endtime datetime
);

CREATE TABLE tuserlog (
    Userid nvarchar(50),
    actiontime datetime,
    Actionstate nvarchar(1000)
);

CREATE TABLE t_Tree (
    id int identity(1,1) primary key,
    nodeid int,
    parentid nvarchar(200),
    location nvarchar(50),
    order_id int,
    mytext nvarchar(100),
    code nvarchar(50)
);

CREATE TABLE tcars (
    id int identity(1,1) primary key,
    carcode nvarchar(50),
    ShowCARCODE nvarchar(50),
    SIM nvarchar(20),
    CARSTATE nvarchar(50),
    unitname nvarchar(100),
    CARTYPE nvarchar(50),
    treemenu nvarchar(200),
    treecode nvarchar(50),
    GPSCODE nvarchar(50),
    vehColor nvarchar(20),
    Vehicle_Type nvarchar(50),
    TerminalModel nvarchar(50),
    Producer_id nvarchar(50),
    Trans_Type nvarchar(50),
    Vehicle_Name nvarchar(100),
    Vehicle_Nationality nvarchar(50),
    Owers_Id nvarchar(50),
    Owers_Name nvarchar(100),
    Owers_Tel nvarchar(50),
    NOTE nvarchar(500),
    typepath nvarchar(200),
    isdel nvarchar(10)
);

CREATE TABLE tuserscars (
    userid nvarchar(50),
    carcode nvarchar(50)
);

CREATE TABLE TVhlStatus (
    vehicleno nvarchar(50),
    sim nvarchar(20),
    status int,
    outlinetime datetime
);

CREATE TABLE HISTORYINFO202612 (
    vehicleno nvarchar(50),
    alarmtime datetime,
    LONGITUDE float,
    LATITUDE float,
    SPEED float,
    DIRECTION int,
    STATUS nvarchar(500)
);

CREATE TABLE Photos202612 (
    vehicleno nvarchar(50),
    videoFormat nvarchar(10),
    imgtime datetime,
    imgdata image
);

CREATE TABLE paramsg (
    paraid nvarchar(10),
    paraname nvarchar(100)
);

CREATE TABLE MenuMsg (
    menuName nvarchar(50),
    menuLie nvarchar(4000)
);

CREATE TABLE tcararea (
    simm nvarchar(20),
    areaname nvarchar(50),
    areamode nvarchar(50),
    areatext nvarchar(4000)
);

CREATE TABLE TDeviceMsg (
    gpsno nvarchar(50),
    relecar nvarchar(50),
    useflag int
);

CREATE TABLE T_show_Text (
    TreeCode nvarchar(50),
    showFlag int,
    showtext nvarchar(500)
);

CREATE TABLE alarmmsg202612 (
    alarmid nvarchar(50),
    vehicleno nvarchar(50),
    vhlColor nvarchar(10),
    warnSrc nvarchar(10),
    warnType nvarchar(10),
    warnTime datetime,
    supervisionLevel nvarchar(10),
    superVisor nvarchar(50),
    superVisorTel nvarchar(50),
    superVisorEmail nvarchar(100),
    finishTime nvarchar(50),
    dealResult nvarchar(10),
    dealTime datetime
);
