-- Tables of the parking program (SQL Server). Column order is fixed by the program's inserts,
-- which list no columns; every key value is supplied by the program.

CREATE TABLE car (
    id varchar(50), timestart datetime, timeend datetime, digit nvarchar(20), idin nvarchar(50), idout nvarchar(50),
    cost int, part varchar(10), seri int, idticketmonth varchar(50), idpart int,
    images varchar(100), images2 varchar(100), images3 varchar(100), images4 varchar(100),
    matthe int, computer nvarchar(50), account nvarchar(50), note nvarchar(350), costbefore int, dateupdate datetime,
    reserve1 nvarchar(50), reserve2 nvarchar(50), reserve3 nvarchar(50), reserve4 nvarchar(50),
    reserve5 nvarchar(50), reserve6 nvarchar(50), reserve7 nvarchar(50),
    rowguid uniqueidentifier
)

-- Same as car: the entries of the seri numbers that the TILE setting diverts.
CREATE TABLE setbackupdb (
    id varchar(50), timestart datetime, timeend datetime, digit nvarchar(20), idin nvarchar(50), idout nvarchar(50),
    cost int, part varchar(10), seri int, idticketmonth varchar(50), idpart int,
    images varchar(100), images2 varchar(100), images3 varchar(100), images4 varchar(100),
    matthe int, computer nvarchar(50), account nvarchar(50), note nvarchar(350), costbefore int, dateupdate datetime,
    reserve1 nvarchar(50), reserve2 nvarchar(50), reserve3 nvarchar(50), reserve4 nvarchar(50),
    reserve5 nvarchar(50), reserve6 nvarchar(50), reserve7 nvarchar(50),
    rowguid uniqueidentifier
)

-- Monthly tickets; status 0 new, 1 active, 2 deleted, 3 lost card. amount holds digits as text.
CREATE TABLE ticketmonth (
    rowid int PRIMARY KEY, stt int, id varchar(50), processdate datetime, digit nvarchar(50), tenkh nvarchar(200), cmnd nvarchar(50),
    company nvarchar(200), email nvarchar(100), address nvarchar(300), carkind nvarchar(100), idpart int,
    datestart datetime, dateend datetime, note nvarchar(500), amount varchar(50), chargesamount varchar(50), status int,
    account nvarchar(50), images nvarchar(100), dayunlimit datetime, rowguid uniqueidentifier
)

-- History of ticketmonth; changed fields hold 'old->new', dates 'dd/mm/yy'.
CREATE TABLE ticketlog (
    rowid int, processtype nvarchar(100), stt varchar(50), id varchar(120), dateprocess datetime, digit nvarchar(120),
    tenkh nvarchar(400), cmnd nvarchar(120), company nvarchar(400), email nvarchar(200), address nvarchar(600),
    carkind nvarchar(200), idpart nvarchar(120), datestart varchar(20), dateend varchar(20), note nvarchar(1000),
    amount varchar(120), chargesamount varchar(120), account nvarchar(50), images nvarchar(100), dayunlimit varchar(30),
    rowguid uniqueidentifier
)

CREATE TABLE smartcard (
    identify int, id varchar(50), using bit, type int, dayunlimit datetime, rowguid uniqueidentifier
)

-- Vehicle types; sign '' is a part chosen by the card's type, a letter one by the plate's first character.
CREATE TABLE part (
    id int, name nvarchar(50), amount int, sign varchar(5), limit int, rowguid uniqueidentifier
)

CREATE TABLE usercar (
    id varchar(50), account nvarchar(100), pass nvarchar(100), nameuser nvarchar(50), sex bit, working bit,
    idfunct varchar(2), rowguid uniqueidentifier
)

CREATE TABLE workassign (
    id varchar(50), timestart datetime, timeend datetime, computer nvarchar(50), rowguid uniqueidentifier
)

CREATE TABLE log (
    loaithaotac nvarchar(200), thongtin nvarchar(max), nguoixuly nvarchar(50), ngayxuly datetime, may nvarchar(50),
    rowguid uniqueidentifier
)

-- Tariffs: id is the tariff kind (setcard.kind: 0 free, 1 day/night, 2 stepped), one row per kind and part.
CREATE TABLE computer (
    id int, idpart int, normal1 int, normal2 int, normal3 int, night int, hourbegin int, hourend int,
    hourbeginpt int, hourendpt int, normal4 int, isadd int, unitticket int, moneyticket int, rowguid uniqueidentifier
)

CREATE TABLE computerticket (
    bdtimefrnormal int, kttimefrnormal int, bdtimecostnormal int, kttimecostnormal int, costnormal int,
    bdtimefrsat int, kttimefrsat int, bdtimecostsat int, kttimecostsat int, costsat int,
    bdtimefrsun int, kttimefrsun int, bdtimecostsun int, kttimecostsun int, costsun int,
    costnightnormal int, costnightsat int, costnightsun int, idpart int, rowguid uniqueidentifier
)

-- One row of settings, read with select top 1 and updated without where.
CREATE TABLE setcard (
    kind int, title nvarchar(500), isemsavelostticket bit, isseereport bit, numberofday int, isgetmoneyticket bit,
    lostcard int, totalspace int, ticketspace int, ticketlimitday int, logo varchar(50), nightlimit int,
    titlereport nvarchar(500), rowguid uniqueidentifier
)

CREATE TABLE block (
    blockid nvarchar(50), nameblock nvarchar(100), space int, rowguid uniqueidentifier
)

-- Blacklisted plates.
CREATE TABLE biensoden (
    digit nvarchar(20), rowguid uniqueidentifier
)

CREATE TABLE blackbox (
    name nvarchar(50), path nvarchar(200), rowguid uniqueidentifier
)

-- Roles; sec is the permission string (";11;12;21..." as the rights tree saves it).
CREATE TABLE functional (
    id varchar(2), name nvarchar(50), sec nvarchar(500), rowguid uniqueidentifier
)
