/* Stand-in for the estimating system's unit-price (tanka) database:
   the tables and columns that the program's Database/ code selects,
   and a few rows. Plain Firebird 3 SQL for isql-fb; setup.sh creates the
   database (DEFAULT CHARACTER SET UTF8) and runs this file into it.
   Every column is NOT NULL and every row gives every column a value. */

SET AUTODDL ON;

CREATE TABLE KisoTankaDatas (
  UpdateDate  TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  GroupCodeL  VARCHAR(20)   DEFAULT '' NOT NULL,
  GroupCodeM  VARCHAR(20)   DEFAULT '' NOT NULL,
  GroupCodeS  VARCHAR(20)   DEFAULT '' NOT NULL,
  DataCode    VARCHAR(20)   NOT NULL,
  RowIndex    SMALLINT      DEFAULT 0 NOT NULL,
  Meisyou     VARCHAR(200)  DEFAULT '' NOT NULL,
  Kikaku      VARCHAR(200)  DEFAULT '' NOT NULL,
  Tani        VARCHAR(20)   DEFAULT '' NOT NULL,
  Attribute   VARCHAR(50)   DEFAULT '' NOT NULL,
  Material    VARCHAR(50)   DEFAULT '' NOT NULL,
  MarkupFlag  INTEGER       DEFAULT 0 NOT NULL,
  Confidence  SMALLINT      DEFAULT 0 NOT NULL,
  Script      VARCHAR(2000) DEFAULT '' NOT NULL,
  UsingCount  INTEGER       DEFAULT 0 NOT NULL,
  Notes       VARCHAR(500)  DEFAULT '' NOT NULL,
  CONSTRAINT PK_KisoTankaDatas PRIMARY KEY (DataCode)
);

CREATE TABLE Tanka (
  GroupCodeL         VARCHAR(20)  DEFAULT '' NOT NULL,
  GroupCodeM         VARCHAR(20)  DEFAULT '' NOT NULL,
  GroupCodeS         VARCHAR(20)  DEFAULT '' NOT NULL,
  DataCode           VARCHAR(20)  NOT NULL,
  AGCode             VARCHAR(20)  DEFAULT '' NOT NULL,
  AreaCode           VARCHAR(20)  DEFAULT '' NOT NULL,
  RefMemo            VARCHAR(200) DEFAULT '' NOT NULL,
  OrgPriceCode       VARCHAR(20)  DEFAULT '' NOT NULL,
  Tanka              DOUBLE PRECISION DEFAULT 0 NOT NULL,
  OrgYukouKeta       SMALLINT     DEFAULT 0 NOT NULL,
  AveYukouKeta       SMALLINT     DEFAULT 0 NOT NULL,
  RefProductID       VARCHAR(50)  DEFAULT '' NOT NULL,
  RefDataCode        VARCHAR(20)  DEFAULT '' NOT NULL,
  OrgTankaHasDecimal VARCHAR(10)  DEFAULT '' NOT NULL,
  TankaExchCode      VARCHAR(20)  DEFAULT '' NOT NULL,
  Yobi1              VARCHAR(200) DEFAULT '' NOT NULL,
  CONSTRAINT PK_Tanka PRIMARY KEY (DataCode, AGCode, AreaCode)
);

CREATE TABLE TankahyouDatas (
  UpdateDate   TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  GroupCodeL   VARCHAR(20)   DEFAULT '' NOT NULL,
  GroupCodeM   VARCHAR(20)   DEFAULT '' NOT NULL,
  GroupCodeS   VARCHAR(20)   DEFAULT '' NOT NULL,
  DataCode     VARCHAR(20)   NOT NULL,
  RowIndex     SMALLINT      DEFAULT 0 NOT NULL,
  Meisyou      VARCHAR(200)  DEFAULT '' NOT NULL,
  Kikaku       VARCHAR(200)  DEFAULT '' NOT NULL,
  Tani         VARCHAR(20)   DEFAULT '' NOT NULL,
  Attribute    VARCHAR(50)   DEFAULT '' NOT NULL,
  Material     VARCHAR(50)   DEFAULT '' NOT NULL,
  RefMemo      VARCHAR(200)  DEFAULT '' NOT NULL,
  Abstract     VARCHAR(500)  DEFAULT '' NOT NULL,
  Script       VARCHAR(2000) DEFAULT '' NOT NULL,
  CellScript   VARCHAR(2000) DEFAULT '' NOT NULL,
  GUIScript    VARCHAR(2000) DEFAULT '' NOT NULL,
  GUIBinSource VARCHAR(2000) DEFAULT '' NOT NULL,
  GUIInitData  VARCHAR(2000) DEFAULT '' NOT NULL,
  MarkupFlag   INTEGER       DEFAULT 0 NOT NULL,
  Confidence   SMALLINT      DEFAULT 0 NOT NULL,
  VRound       VARCHAR(20)   DEFAULT '' NOT NULL,
  MRound       VARCHAR(20)   DEFAULT '' NOT NULL,
  Tanka        DOUBLE PRECISION DEFAULT 0 NOT NULL,
  Kingaku      DOUBLE PRECISION DEFAULT 0 NOT NULL,
  TaniSuuryou  DOUBLE PRECISION DEFAULT 0 NOT NULL,
  SekouRyou    DOUBLE PRECISION DEFAULT 0 NOT NULL,
  Total        DOUBLE PRECISION DEFAULT 0 NOT NULL,
  UsingCount   INTEGER       DEFAULT 0 NOT NULL,
  Notes        VARCHAR(500)  DEFAULT '' NOT NULL,
  CONSTRAINT PK_TankahyouDatas PRIMARY KEY (DataCode)
);

CREATE TABLE Sheets (
  RowIndex      SMALLINT      NOT NULL,
  GroupCodeL    VARCHAR(20)   DEFAULT '' NOT NULL,
  GroupCodeM    VARCHAR(20)   DEFAULT '' NOT NULL,
  GroupCodeS    VARCHAR(20)   DEFAULT '' NOT NULL,
  DataCode      VARCHAR(20)   NOT NULL,
  Hash          VARCHAR(100)  DEFAULT '' NOT NULL,
  Attribute     VARCHAR(50)   DEFAULT '' NOT NULL,
  Material      VARCHAR(50)   DEFAULT '' NOT NULL,
  Meisyou       VARCHAR(200)  DEFAULT '' NOT NULL,
  Kikaku        VARCHAR(200)  DEFAULT '' NOT NULL,
  Tani          VARCHAR(20)   DEFAULT '' NOT NULL,
  RefMemo       VARCHAR(200)  DEFAULT '' NOT NULL,
  Tanka         DOUBLE PRECISION DEFAULT 0 NOT NULL,
  Kingaku       DOUBLE PRECISION DEFAULT 0 NOT NULL,
  TaniSuuryou   DOUBLE PRECISION DEFAULT 0 NOT NULL,
  Suuryou       DOUBLE PRECISION DEFAULT 0 NOT NULL,
  Abstract      VARCHAR(500)  DEFAULT '' NOT NULL,
  MarkupFlag    INTEGER       DEFAULT 0 NOT NULL,
  VRound        VARCHAR(20)   DEFAULT '' NOT NULL,
  MRound        VARCHAR(20)   DEFAULT '' NOT NULL,
  ExtFlag       INTEGER       DEFAULT 0 NOT NULL,
  Script        VARCHAR(2000) DEFAULT '' NOT NULL,
  CellScript    VARCHAR(2000) DEFAULT '' NOT NULL,
  DataType      VARCHAR(20)   DEFAULT '' NOT NULL,
  RefProductID  VARCHAR(50)   DEFAULT '' NOT NULL,
  RefGroupCodeL VARCHAR(20)   DEFAULT '' NOT NULL,
  RefGroupCodeM VARCHAR(20)   DEFAULT '' NOT NULL,
  RefGroupCodeS VARCHAR(20)   DEFAULT '' NOT NULL,
  RefDataCode   VARCHAR(20)   DEFAULT '' NOT NULL,
  Notes         VARCHAR(500)  DEFAULT '' NOT NULL,
  CONSTRAINT PK_Sheets PRIMARY KEY (DataCode, RowIndex)
);

/* Basic unit prices. KT0001 and KT0002 are averaged from their Tanka rows;
   KT0003 (Material 'MC') takes its price from the O= line of Script. */
INSERT INTO KisoTankaDatas (UpdateDate, GroupCodeL, GroupCodeM, GroupCodeS, DataCode,
  RowIndex, Meisyou, Kikaku, Tani, Attribute, Material, MarkupFlag, Confidence,
  Script, UsingCount, Notes)
VALUES (TIMESTAMP '2024-04-01 00:00:00', '01', '01', '01', 'KT0001',
  1, 'ﾀﾞﾝﾌﾟﾄﾗｯｸ損料', '10t積', '日', '', '', 0, 0,
  '', 1, '');

INSERT INTO KisoTankaDatas (UpdateDate, GroupCodeL, GroupCodeM, GroupCodeS, DataCode,
  RowIndex, Meisyou, Kikaku, Tani, Attribute, Material, MarkupFlag, Confidence,
  Script, UsingCount, Notes)
VALUES (TIMESTAMP '2024-04-01 00:00:00', '01', '01', '01', 'KT0002',
  2, 'ﾀｲﾔ損耗費', '10t積', '日', '', '', 0, 0,
  '', 1, '');

INSERT INTO KisoTankaDatas (UpdateDate, GroupCodeL, GroupCodeM, GroupCodeS, DataCode,
  RowIndex, Meisyou, Kikaku, Tani, Attribute, Material, MarkupFlag, Confidence,
  Script, UsingCount, Notes)
VALUES (TIMESTAMP '2024-04-01 00:00:00', '01', '01', '02', 'KT0003',
  3, 'ﾀﾞﾝﾌﾟﾄﾗｯｸ運転 4t', '4t積', '日', '', 'MC', 0, 0,
  'K=9800' || ASCII_CHAR(10) || 'O=12600', 0, '');

INSERT INTO Tanka (GroupCodeL, GroupCodeM, GroupCodeS, DataCode, AGCode, AreaCode,
  RefMemo, OrgPriceCode, Tanka, OrgYukouKeta, AveYukouKeta, RefProductID,
  RefDataCode, OrgTankaHasDecimal, TankaExchCode, Yobi1)
VALUES ('01', '01', '01', 'KT0001', '01', '01',
  '', '', 15000, 3, 3, '', '', '0', '', '');

INSERT INTO Tanka (GroupCodeL, GroupCodeM, GroupCodeS, DataCode, AGCode, AreaCode,
  RefMemo, OrgPriceCode, Tanka, OrgYukouKeta, AveYukouKeta, RefProductID,
  RefDataCode, OrgTankaHasDecimal, TankaExchCode, Yobi1)
VALUES ('01', '01', '01', 'KT0001', '01', '02',
  '', '', 15400, 3, 3, '', '', '0', '', '');

INSERT INTO Tanka (GroupCodeL, GroupCodeM, GroupCodeS, DataCode, AGCode, AreaCode,
  RefMemo, OrgPriceCode, Tanka, OrgYukouKeta, AveYukouKeta, RefProductID,
  RefDataCode, OrgTankaHasDecimal, TankaExchCode, Yobi1)
VALUES ('01', '01', '01', 'KT0002', '01', '01',
  '', '', 1800, 2, 2, '', '', '0', '', '');

/* A unit-price table (tankahyou) whose sheet refers to KT0001 and KT0002. */
INSERT INTO TankahyouDatas (UpdateDate, GroupCodeL, GroupCodeM, GroupCodeS, DataCode,
  RowIndex, Meisyou, Kikaku, Tani, Attribute, Material, RefMemo, Abstract,
  Script, CellScript, GUIScript, GUIBinSource, GUIInitData, MarkupFlag, Confidence,
  VRound, MRound, Tanka, Kingaku, TaniSuuryou, SekouRyou, Total, UsingCount, Notes)
VALUES (TIMESTAMP '2024-04-01 00:00:00', '02', '01', '01', 'TH0001',
  1, 'ﾀﾞﾝﾌﾟﾄﾗｯｸ運転 10t', '10t積', '日', '', '', '', '',
  '', '', '', '', '', 0, 0,
  '', '', 0, 0, 1, 1, 0, 0, '');

INSERT INTO Sheets (RowIndex, GroupCodeL, GroupCodeM, GroupCodeS, DataCode, Hash,
  Attribute, Material, Meisyou, Kikaku, Tani, RefMemo, Tanka, Kingaku, TaniSuuryou,
  Suuryou, Abstract, MarkupFlag, VRound, MRound, ExtFlag, Script, CellScript,
  DataType, RefProductID, RefGroupCodeL, RefGroupCodeM, RefGroupCodeS, RefDataCode, Notes)
VALUES (1, '02', '01', '01', 'TH0001', '',
  '', '', 'ﾀﾞﾝﾌﾟﾄﾗｯｸ損料', '10t積', '日', '', 0, 0, 1,
  1, '', 0, '', '', 0, '', '',
  '', '', '01', '01', '01', 'KT0001', '');

INSERT INTO Sheets (RowIndex, GroupCodeL, GroupCodeM, GroupCodeS, DataCode, Hash,
  Attribute, Material, Meisyou, Kikaku, Tani, RefMemo, Tanka, Kingaku, TaniSuuryou,
  Suuryou, Abstract, MarkupFlag, VRound, MRound, ExtFlag, Script, CellScript,
  DataType, RefProductID, RefGroupCodeL, RefGroupCodeM, RefGroupCodeS, RefDataCode, Notes)
VALUES (2, '02', '01', '01', 'TH0001', '',
  '', '', 'ﾀｲﾔ損耗費', '10t積', '日', '', 0, 0, 1,
  1, '', 0, '', '', 0, '', '',
  '', '', '01', '01', '01', 'KT0002', '');

COMMIT;
