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

-- Terminal settings as the terminal answers a BM20 query (T20 line), one row a parameter (paraid as in paramsg)
CREATE TABLE tcarset (
    sim nvarchar(20),
    paraid nvarchar(10),
    paravalue nvarchar(500),
    settime datetime
);

-- 平台报警区域和线路（FormSysArea_Send / FormXLsend）：areamode 同 tcararea，alarmtype 报警类型；
-- 地图上画的系统区域和线路（FormSys_Area1/2/3、FormXlsys）不带车辆
CREATE TABLE tplatarea (
    simm nvarchar(20),
    carcode nvarchar(50),
    areaname nvarchar(50),
    areamode nvarchar(50),
    areatext nvarchar(4000),
    alarmtype nvarchar(50)
);

-- 车辆自动拍照（FormAotoPhoto）：每天 begintime 到 endtime 每 spacetime 分钟拍一次
CREATE TABLE tautophoto (
    simm nvarchar(20),
    carcode nvarchar(50),
    begintime nvarchar(10),
    endtime nvarchar(10),
    spacetime int,
    channel int
);

-- 区域滞留（FormAreaStop）：在终端区域 areaname 内停留超过 staytime 分钟报警
CREATE TABLE tareastop (
    simm nvarchar(20),
    carcode nvarchar(50),
    areaname nvarchar(50),
    staytime int
);

-- 分道路限速（FormDaolu）
CREATE TABLE troadspeed (
    roadname nvarchar(100),
    maxspeed int
);

CREATE TABLE tdrivers (
    id int identity(1,1) primary key,
    drivername nvarchar(50),
    tel nvarchar(50),
    driverno nvarchar(50),
    carcode nvarchar(50)
);

CREATE TABLE tcongyerenyuan (
    id int identity(1,1) primary key,
    rname nvarchar(50),
    idcard nvarchar(50),
    certno nvarchar(50),
    qiyename nvarchar(100),
    tel nvarchar(50)
);

CREATE TABLE tyunshuqiye (
    id int identity(1,1) primary key,
    qiyename nvarchar(100),
    licenceno nvarchar(50),
    contact nvarchar(50),
    tel nvarchar(50),
    address nvarchar(200)
);

CREATE TABLE tcity (
    citycode nvarchar(10),
    cityname nvarchar(50)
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
