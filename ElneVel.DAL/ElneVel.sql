-- ElneVel 数据库结构 (SQL Server)
CREATE TABLE Users (
	UID int IDENTITY(1,1) PRIMARY KEY,
	UserName varchar(50) NOT NULL,
	PWD varchar(50) NOT NULL,
	RealName nvarchar(20) NULL,
	IDCard varchar(20) NULL,
	Youa nvarchar(50) NULL,
	Mobile varchar(20) NULL,
	Email varchar(50) NULL,
	TaoBao nvarchar(50) NULL,
	QQ varchar(20) NULL,
	RegDate datetime NULL DEFAULT getdate(),
	ExpireDate datetime NULL,
	LastLogin datetime NULL,
	ParentUID int NULL,
	Amount money NULL DEFAULT 0,
	Score money NULL DEFAULT 0,
	Refresh int NULL DEFAULT 60,
	TimeOut int NULL DEFAULT 30,
	TitleKey nvarchar(50) NULL,
	Statu int NOT NULL DEFAULT 1,
	AgentType nvarchar(20) NULL,
	Ask nvarchar(100) NULL,
	Answer nvarchar(100) NULL,
	PingJia nvarchar(200) NULL,
	PayPwd varchar(50) NULL,
	Alarm int NOT NULL DEFAULT 0
)
GO
CREATE TABLE Logs (
	LogID int IDENTITY(1,1) PRIMARY KEY,
	UID int NULL,
	LogTime datetime NULL DEFAULT getdate(),
	Operation nvarchar(200) NULL,
	Ip varchar(50) NULL,
	Address nvarchar(100) NULL
)
GO
CREATE TABLE CardPwds (
	CID int IDENTITY(1,1) PRIMARY KEY,
	ProdId int NULL,
	CardNum varchar(50) NULL,
	CardPwd varchar(50) NULL,
	Price money NULL,
	Expire datetime NULL,
	EnterTime datetime NULL DEFAULT getdate(),
	DrawTime datetime NULL,
	UID int NULL,
	IsValidate int NULL DEFAULT 1
)
GO
CREATE TABLE ProductClass (
	Id int IDENTITY(1,1) PRIMARY KEY,
	ClassName nvarchar(50) NULL
)
GO
CREATE TABLE ProductGame (
	Id int IDENTITY(1,1) PRIMARY KEY,
	BusiId varchar(50) NULL,
	ClassId int NULL,
	prodName nvarchar(100) NULL,
	Cost money NULL,
	Price money NULL,
	FinalPrice money NULL,
	AgentPrice money NULL,
	LimitNum int NULL,
	Statu nvarchar(20) NULL,
	PostData2 nvarchar(200) NULL,
	PostData3 nvarchar(200) NULL,
	ProdType nvarchar(20) NULL,
	Remark nvarchar(200) NULL
)
GO
CREATE TABLE Products (
	prodId varchar(20) PRIMARY KEY,
	prodContent money NULL,
	prodPrice money NULL,
	prodIsptype varchar(20) NULL,
	prodDelaytimes varchar(20) NULL,
	prodProvinceid varchar(20) NULL,
	prodType varchar(20) NULL
)
GO
CREATE TABLE TB_Area (
	AreaCode varchar(20) PRIMARY KEY,
	AreaName nvarchar(20) NULL,
	ParentAreaCode varchar(20) NULL,
	Root bit NULL,
	Zone smallint NULL,
	NavigateURL varchar(100) NULL
)
GO
CREATE TABLE RechargeGame (
	Id int IDENTITY(1,1) PRIMARY KEY,
	UID int NULL,
	prodId int NULL,
	prodName nvarchar(100) NULL,
	Account nvarchar(50) NULL,
	UnitPrice money NULL,
	FacePrice money NULL,
	Num int NULL,
	TotalMoney money NULL,
	ServiceName nvarchar(50) NULL,
	Remark nvarchar(200) NULL,
	RechargeType nvarchar(20) NULL,
	SubmitTime datetime NULL,
	RechargeTime datetime NULL,
	Statu int NULL,
	BusiId varchar(50) NULL,
	PostData2 nvarchar(200) NULL,
	PostData3 nvarchar(200) NULL
)
GO
