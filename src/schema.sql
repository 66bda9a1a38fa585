-- One data file per account: the stand-in server creates it from this schema and the client
-- reads it after each sync. Column names are the field names of InventoryLib.utils.Structs.
CREATE TABLE settings (name TEXT PRIMARY KEY, value TEXT NOT NULL DEFAULT '');
CREATE TABLE goodstype (number TEXT PRIMARY KEY, name TEXT NOT NULL, parentid INTEGER NOT NULL DEFAULT -1, info TEXT NOT NULL DEFAULT '');
CREATE TABLE units (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL);
CREATE TABLE goods (number TEXT PRIMARY KEY, barcode TEXT NOT NULL DEFAULT '', name TEXT NOT NULL, helpcode TEXT NOT NULL DEFAULT '',
  format TEXT NOT NULL DEFAULT '', unit TEXT NOT NULL DEFAULT '', gtnumber TEXT NOT NULL DEFAULT '', retailprice REAL NOT NULL DEFAULT 0,
  tradeprice REAL NOT NULL DEFAULT 0, buying_price REAL NOT NULL DEFAULT 0, cost_price REAL NOT NULL DEFAULT 0,
  stock REAL NOT NULL DEFAULT 0, state INTEGER NOT NULL DEFAULT 1);
CREATE TABLE customertype (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL);
CREATE TABLE customer (number TEXT PRIMARY KEY, name TEXT NOT NULL, typeid INTEGER NOT NULL DEFAULT 0, tel TEXT NOT NULL DEFAULT '',
  address TEXT NOT NULL DEFAULT '', info TEXT NOT NULL DEFAULT '');
CREATE TABLE suppliertype (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL);
CREATE TABLE supplier (number TEXT PRIMARY KEY, name TEXT NOT NULL, typeid INTEGER NOT NULL DEFAULT 0, tel TEXT NOT NULL DEFAULT '',
  address TEXT NOT NULL DEFAULT '', info TEXT NOT NULL DEFAULT '');
CREATE TABLE worker (number TEXT PRIMARY KEY, name TEXT NOT NULL, tel TEXT NOT NULL DEFAULT '', password TEXT NOT NULL DEFAULT '',
  state INTEGER NOT NULL DEFAULT 1, isoperator INTEGER NOT NULL DEFAULT 1, power TEXT NOT NULL DEFAULT '');
CREATE TABLE member (number TEXT PRIMARY KEY, name TEXT NOT NULL, tel TEXT NOT NULL DEFAULT '', rebate REAL NOT NULL DEFAULT 100,
  info TEXT NOT NULL DEFAULT '');
CREATE TABLE settleaccount (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL, startmoney REAL NOT NULL DEFAULT 0,
  money REAL NOT NULL DEFAULT 0, info TEXT NOT NULL DEFAULT '');
CREATE TABLE intype (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL, info TEXT NOT NULL DEFAULT '');
CREATE TABLE outtype (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL, info TEXT NOT NULL DEFAULT '');
CREATE TABLE paytype (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL);
-- isback 0: sale (buy) bill, 1: sale (buy) return. goodslist: PlatformFunc.encodeGoodsToString.
CREATE TABLE salebill (id INTEGER PRIMARY KEY AUTOINCREMENT, isback INTEGER NOT NULL, customernumber TEXT NOT NULL,
  businessman TEXT NOT NULL DEFAULT '', dt TEXT NOT NULL, goodslist TEXT NOT NULL, goodsmoney REAL NOT NULL DEFAULT 0,
  rebate REAL NOT NULL DEFAULT 100, youhui REAL NOT NULL DEFAULT 0, money REAL NOT NULL DEFAULT 0, paymoney REAL NOT NULL DEFAULT 0,
  accountid INTEGER NOT NULL DEFAULT 0, info TEXT NOT NULL DEFAULT '');
CREATE TABLE buybill (id INTEGER PRIMARY KEY AUTOINCREMENT, isback INTEGER NOT NULL, suppliernumber TEXT NOT NULL,
  businessman TEXT NOT NULL DEFAULT '', dt TEXT NOT NULL, goodslist TEXT NOT NULL, goodsmoney REAL NOT NULL DEFAULT 0,
  rebate REAL NOT NULL DEFAULT 100, youhui REAL NOT NULL DEFAULT 0, money REAL NOT NULL DEFAULT 0, paymoney REAL NOT NULL DEFAULT 0,
  accountid INTEGER NOT NULL DEFAULT 0, info TEXT NOT NULL DEFAULT '');
-- A stock count: goodslist holds each goods with count = counted stock and price = the stock before.
CREATE TABLE pandianbill (id INTEGER PRIMARY KEY AUTOINCREMENT, businessman TEXT NOT NULL DEFAULT '', dt TEXT NOT NULL,
  goodslist TEXT NOT NULL, info TEXT NOT NULL DEFAULT '');
-- iscustomer 1: money received from a customer, 0: money paid to a supplier.
CREATE TABLE moneybill (id INTEGER PRIMARY KEY AUTOINCREMENT, iscustomer INTEGER NOT NULL, partner TEXT NOT NULL,
  money REAL NOT NULL, accountid INTEGER NOT NULL DEFAULT 0, businessman TEXT NOT NULL DEFAULT '', dt TEXT NOT NULL,
  info TEXT NOT NULL DEFAULT '');
-- isin 1: income under intype, 0: expense under outtype.
CREATE TABLE shouzhi (id INTEGER PRIMARY KEY AUTOINCREMENT, isin INTEGER NOT NULL, typeid INTEGER NOT NULL, money REAL NOT NULL,
  accountid INTEGER NOT NULL DEFAULT 0, businessman TEXT NOT NULL DEFAULT '', dt TEXT NOT NULL, info TEXT NOT NULL DEFAULT '');
-- Written by the till program; model -1 is a return. goodslist: the PosItem lines as JSON.
CREATE TABLE posbill (id INTEGER PRIMARY KEY AUTOINCREMENT, model INTEGER NOT NULL DEFAULT 1, dt TEXT NOT NULL,
  cashier TEXT NOT NULL DEFAULT '', paytype TEXT NOT NULL DEFAULT '', goodslist TEXT NOT NULL, money REAL NOT NULL DEFAULT 0,
  paymoney REAL NOT NULL DEFAULT 0);
