-- InventPak database schema (Microsoft SQL Server 2012+ dialect).
-- Flags that mean "not yet" are bit NULL with no default: the code tests IS NULL and writes 1 or NULL.
-- No foreign keys: end of day deletes prod_line/prod_floor/fg_line_lots rows that other tables still name.

CREATE TABLE users (
  id int IDENTITY(1,1) PRIMARY KEY,
  user_name nvarchar(35) NOT NULL,
  password nvarchar(50) NULL,
  supervisor bit NULL
);

CREATE TABLE trailer (
  id int IDENTITY(1,1) PRIMARY KEY,
  door int NULL,
  carrier nvarchar(50) NULL,
  trailer_plate nvarchar(20) NULL,
  start_date datetime NULL,
  load_ok bit NULL,
  approved_supp bit NULL,
  clean bit NULL,
  good_repair bit NULL,
  has_pests bit NULL,
  has_odor bit NULL,
  is_suitable bit NULL,
  other bit NULL,
  close_flag bit NULL
);

-- purchase-order feed, one row per PO line, filled from outside the program
CREATE TABLE po (
  id int IDENTITY(1,1) PRIMARY KEY,
  po_num nvarchar(20) NOT NULL,
  supp_name nvarchar(50) NULL,
  item_code nvarchar(20) NOT NULL,
  descr nvarchar(100) NULL,
  qty int NULL,
  ord_date datetime NULL,
  weight_type bit NULL,
  use_in_prod bit NULL,
  recvd_flag bit NULL
);

CREATE TABLE invent_po (
  id int IDENTITY(1,1) PRIMARY KEY,
  trailer_id int NULL,
  po_num nvarchar(20) NULL,
  supp_name nvarchar(50) NULL,
  recvd_flag bit NULL
);

CREATE TABLE invent (
  id int IDENTITY(1,1) PRIMARY KEY,
  invent_po_id int NULL,
  trailer_id int NULL,
  po_num nvarchar(20) NULL,
  supp_name nvarchar(50) NULL,
  item_code nvarchar(20) NULL,
  descr nvarchar(100) NULL,
  lot_no int NULL, -- six digits, 100000-999999
  qty int NULL,
  ord_date datetime NULL,
  weight_type bit NULL, -- 1 = received by net_weight, else by qty
  use_in_prod bit NULL,
  recvd_flag bit NULL,
  recvd_qty int NULL,
  recvd_date datetime NULL,
  exported bit NULL,
  user_name nvarchar(35) NULL,
  quality nvarchar(20) NULL,
  recvd_protest bit NULL,
  recvd_review bit NULL,
  cofa bit NULL,
  sample_taken bit NULL,
  package_ok bit NULL,
  product_of nvarchar(25) NULL,
  temp_front float NULL,
  temp_middle float NULL,
  temp_end float NULL,
  harvest_date datetime NULL,
  ship_date datetime NULL,
  grower nvarchar(35) NULL, -- NULL = lot info not entered yet
  ranch nvarchar(35) NULL,
  cutting_code nvarchar(25) NULL, -- shown as "UBD"
  variety nvarchar(25) NULL,
  supp_batch nvarchar(25) NULL,
  supp_lot nvarchar(25) NULL,
  released bit NULL,
  release_date datetime NULL,
  release_by nvarchar(35) NULL,
  to_prod bit NULL
);

-- id stays first: ToCooler copies a skid with INSERT INTO invent_detail SELECT <columns but id>
CREATE TABLE invent_detail (
  id int IDENTITY(1,1) PRIMARY KEY,
  invent_id int NULL,
  skid_no int NULL,
  recvd_date datetime NULL,
  gross_weight float NULL,
  tare_weight float NULL,
  net_weight float NULL,
  qty int NULL,
  cases int NULL,
  cases_left int NULL,
  wgt_left float NULL,
  recvd_flag bit NULL,
  to_prod bit NULL, -- 1 = out on the production floor
  exported bit NULL,
  op_code int NULL,
  skid_grower nvarchar(35) NULL,
  user_name nvarchar(35) NULL
);

CREATE TABLE invent_images (
  id int IDENTITY(1,1) PRIMARY KEY,
  invent_id int NULL,
  pict_image varbinary(max) NULL
);

-- line_no 200 = receiving area, 1-8 = production lines
CREATE TABLE prod_floor (
  id int IDENTITY(1,1) PRIMARY KEY,
  invent_det_id int NULL,
  invent_id int NULL,
  line_no int NULL,
  user_name nvarchar(35) NULL,
  case_type bit NULL,
  cases_left int NULL,
  wgt_left float NULL,
  scan_date datetime NULL,
  returned bit NULL,
  end_date datetime NULL
);

CREATE TABLE prod_line (
  id int IDENTITY(1,1) PRIMARY KEY,
  line_no int NULL,
  fg_invent_id int NULL
);

CREATE TABLE fg_invent (
  id int IDENTITY(1,1) PRIMARY KEY,
  fg_code nvarchar(10) NULL,
  user_name nvarchar(35) NULL,
  prod_date datetime NULL,
  line_no int NULL,
  cases int NULL,
  wgt float NULL,
  seq_no int NULL, -- NEXT VALUE FOR fg_sequence
  use_by_date datetime NULL,
  lot_list nvarchar(max) NULL,
  close_flag bit NULL,
  end_date datetime NULL,
  export_flag bit NULL,
  shipped bit NULL
);

CREATE TABLE fg_detail (
  id int IDENTITY(1,1) PRIMARY KEY,
  fg_invent_id int NULL,
  skid_no int NULL,
  prod_date datetime NULL,
  user_name nvarchar(35) NULL,
  cases int NULL,
  wgt float NULL,
  cases_left int NULL,
  wgt_left float NULL,
  use_by_date datetime NULL,
  dole_license nvarchar(20) NULL,
  shipped bit NULL,
  ship_date datetime NULL
);

CREATE TABLE fg_line_lots (
  id int IDENTITY(1,1) PRIMARY KEY,
  prod_line_id int NULL,
  fg_invent_id int NULL,
  rm_code nvarchar(20) NULL,
  lot_no int NULL,
  user_name nvarchar(35) NULL,
  start_date datetime NULL
);

CREATE TABLE fg_line_lots_hist (
  id int IDENTITY(1,1) PRIMARY KEY,
  prod_line_id int NULL,
  fg_invent_id int NULL,
  rm_code nvarchar(20) NULL,
  lot_no int NULL,
  user_name nvarchar(35) NULL,
  start_date datetime NULL
);

-- fg_code holds five digits
CREATE TABLE bom (
  id int IDENTITY(1,1) PRIMARY KEY,
  fg_code nvarchar(10) NOT NULL,
  descr nvarchar(100) NULL,
  fg_pack float NULL
);

-- fg_weight = weight per case, the same on every row of an fg_code
CREATE TABLE bom_detail (
  id int IDENTITY(1,1) PRIMARY KEY,
  fg_code nvarchar(10) NOT NULL,
  rm_code nvarchar(20) NULL,
  rm_qty float NULL,
  unit_desc nvarchar(10) NULL,
  fg_weight float NULL
);

CREATE TABLE item_prefs (
  id int IDENTITY(1,1) PRIMARY KEY,
  fg_code nvarchar(10) NULL,
  case_skid int NULL
);

-- product_type > 1: the FG skid needs a licence barcode
CREATE TABLE dole_products (
  id int IDENTITY(1,1) PRIMARY KEY,
  name nvarchar(10) NULL,
  product_type int NULL
);

-- code <= 0 = plain return (no new skid)
CREATE TABLE op_codes (
  code int NOT NULL PRIMARY KEY,
  short_name nvarchar(10) NULL,
  descr nvarchar(50) NULL
);

CREATE TABLE journal (
  id int IDENTITY(1,1) PRIMARY KEY,
  idate datetime NULL,
  fg_code nvarchar(10) NULL,
  rm_code nvarchar(20) NULL,
  lot_no int NULL,
  skid_no int NULL,
  unit_desc nvarchar(10) NULL,
  amount float NULL,
  eod_user nvarchar(35) NULL
);

-- raw_mat 0 = finished-goods row, 1 = raw material
CREATE TABLE eod_lots (
  id int IDENTITY(1,1) PRIMARY KEY,
  line_no int NULL,
  raw_mat bit NULL,
  user_name nvarchar(35) NULL,
  fg_user nvarchar(35) NULL,
  fg_code nvarchar(10) NULL,
  rm_code nvarchar(20) NULL,
  lot_no int NULL,
  skid_no int NULL,
  start_date datetime NULL,
  eod_date datetime NULL,
  cases int NULL,
  weight float NULL,
  fg_invent_id int NULL,
  exported bit NULL
);

-- customer-order feed, one row per order line, filled from outside the program
CREATE TABLE orders (
  id int IDENTITY(1,1) PRIMARY KEY,
  order_no nvarchar(20) NOT NULL,
  fg_code nvarchar(10) NOT NULL,
  cust_name nvarchar(50) NULL,
  order_cases int NULL,
  shipped bit NULL,
  ship_date datetime NULL,
  ship_cases int NULL,
  open_flag bit NULL -- 1 = order still active
);

CREATE TABLE ship (
  id int IDENTITY(1,1) PRIMARY KEY,
  order_no nvarchar(20) NULL,
  fg_code nvarchar(10) NULL,
  start_date datetime NULL,
  end_date datetime NULL,
  cases int NULL,
  user_name nvarchar(35) NULL,
  shipped bit NULL,
  open_flag bit NULL,
  exported bit NULL
);

CREATE TABLE ship_detail (
  id int IDENTITY(1,1) PRIMARY KEY,
  ship_id int NULL,
  fg_detail_id int NULL,
  scan_date datetime NULL,
  cases int NULL
);

-- exactly one row: the code updates it without a WHERE
CREATE TABLE ctrl (
  refresh_ship bit NOT NULL,
  refresh_ship_screen bit NOT NULL
);

CREATE SEQUENCE fg_sequence START WITH 1 INCREMENT BY 1;
CREATE SEQUENCE ref_floor_seq START WITH 1 INCREMENT BY 1;
CREATE SEQUENCE ref_line_seq_1 START WITH 1 INCREMENT BY 1;
CREATE SEQUENCE ref_line_seq_2 START WITH 1 INCREMENT BY 1;
CREATE SEQUENCE ref_all_lines START WITH 1 INCREMENT BY 1;
-- use each change counter once: current_value does not move on the first NEXT VALUE FOR, so screens would miss the first change
SELECT NEXT VALUE FOR ref_floor_seq;
SELECT NEXT VALUE FOR ref_line_seq_1;
SELECT NEXT VALUE FOR ref_line_seq_2;
SELECT NEXT VALUE FOR ref_all_lines;

INSERT INTO ctrl (refresh_ship, refresh_ship_screen) VALUES (0, 0);
INSERT INTO op_codes (code, short_name, descr) VALUES (0, '', 'Return to cooler');
