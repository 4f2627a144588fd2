#!/usr/bin/python3
"""Stand-in for Microsoft SQL Server, translating to PostgreSQL.

A small TDS 7.4 server (MS-TDS) for the program's own System.Data.SqlClient (Mono's,
corefx-based): pre-login without encryption, login, SQL batches, sp_executesql RPC calls
with typed parameters, result sets, row counts (DONE) and errors (ERROR tokens, so SqlClient
throws SqlException).  Each TDS connection gets its own PostgreSQL connection (autocommit),
logged in with the TDS login's user and password to the database named by Initial Catalog
(lower-cased).  Statements are rewritten from the SQL Server dialect the program uses:
[name], TOP n / TOP (n), table hints (WITH (rowlock) ...), GETDATE(), IDENT_CURRENT('t'),
NEXT VALUE FOR s, sys.sequences.current_value, '+' on text, str(), len(), ISNULL, CONVERT/CAST,
DATEADD/DATEDIFF/DATEPART, @@IDENTITY/SCOPE_IDENTITY(), INSERT INTO t SELECT/VALUES without a
column list (identity column skipped), EXEC sys.sp_columns_managed (GetSchema("Columns")),
and the DDL of db/schema.sql.  Functions, operators and catalog views PostgreSQL lacks are
created once per database (setup below).

Decisions:
- bit columns become the domain `sqlbit` (over smallint), so `flag = 1`, `SET flag = 1` and
  IS NULL work; result columns that come straight from a sqlbit table column are sent as TDS
  bit (GetBoolean works, DataTable columns are bool); computed bit values are sent as smallint.
- nvarchar/varchar/char/text columns get a case-insensitive collation (`ci`) like SQL Server's
  default; LIKE becomes a case-insensitive ILIKE.
- Column aliases keep their case (`AS [Lot]` -> Lot); other column names come back as
  PostgreSQL gives them (lower case).  IDENT_CURRENT returns numeric, as SQL Server does.
- Text compared with a number (`code = 5`) converts the text, as SQL Server does.
- Each statement's rows are fetched whole and then sent, so open readers never hold locks.
- SqlTransaction works (TDS transaction-manager requests -> BEGIN/COMMIT/ROLLBACK).
- Every error is logged with the statement and its translation (stderr, i.e. the log file).

Usage: tds_server.py [--port N]          (env TDS_PORT, default 1433; 127.0.0.1 only)
       tds_server.py --load FILE [--db InventPak --user inventpak --password inventpak]
PostgreSQL is reached at PGHOST (default 127.0.0.1) / PGPORT (default 5432).  TDS_DEBUG=1 logs
every request.
"""
import datetime, decimal, os, re, socketserver, struct, sys, threading, traceback, uuid
import psycopg2, psycopg2.extensions

PGHOST = os.environ.get('PGHOST', '127.0.0.1')
PGPORT = os.environ.get('PGPORT', '5432')
DEBUG = os.environ.get('TDS_DEBUG')
COLLATION = b'\x09\x04\xd0\x00\x34'  # Latin1_General_CI_AS

# ---------------------------------------------------------------- PostgreSQL setup
SETUP = r"""
DO $$BEGIN CREATE DOMAIN sqlbit AS smallint; EXCEPTION WHEN duplicate_object THEN NULL; END$$;
DO $$BEGIN CREATE COLLATION ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false);
  EXCEPTION WHEN duplicate_object THEN NULL; END$$;
DO $$BEGIN CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
  EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END$$;
CREATE OR REPLACE FUNCTION sqlsrv_eq(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric = $2';
CREATE OR REPLACE FUNCTION sqlsrv_ne(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric <> $2';
CREATE OR REPLACE FUNCTION sqlsrv_eq(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = $2::numeric';
CREATE OR REPLACE FUNCTION sqlsrv_ne(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> $2::numeric';
DO $$BEGIN   -- text compared with a number converts the text, as SQL Server does
  CREATE OPERATOR = (LEFTARG = text, RIGHTARG = numeric, FUNCTION = sqlsrv_eq, NEGATOR = <>);
  CREATE OPERATOR <> (LEFTARG = text, RIGHTARG = numeric, FUNCTION = sqlsrv_ne, NEGATOR = =);
  CREATE OPERATOR = (LEFTARG = numeric, RIGHTARG = text, FUNCTION = sqlsrv_eq, NEGATOR = <>);
  CREATE OPERATOR <> (LEFTARG = numeric, RIGHTARG = text, FUNCTION = sqlsrv_ne, NEGATOR = =);
  EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END$$;
CREATE SEQUENCE IF NOT EXISTS sqlsrv_rowversion;
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp LANGUAGE sql AS 'SELECT localtimestamp(3)';
CREATE OR REPLACE FUNCTION getutcdate() RETURNS timestamp LANGUAGE sql
  AS $f$SELECT (now() AT TIME ZONE 'utc')::timestamp(3)$f$;
CREATE OR REPLACE FUNCTION str(double precision, int DEFAULT 10, int DEFAULT 0) RETURNS text
  LANGUAGE sql IMMUTABLE AS 'SELECT lpad(round($1::numeric, $3)::text, $2)';
CREATE OR REPLACE FUNCTION len(text) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION object_id(text, text DEFAULT NULL) RETURNS oid LANGUAGE sql
  AS $f$SELECT to_regclass(regexp_replace(lower($1), '^(dbo\.)', ''))::oid$f$;
CREATE OR REPLACE FUNCTION ident_current(t text) RETURNS numeric LANGUAGE plpgsql AS $f$
DECLARE s text; v bigint;
BEGIN
  SELECT pg_get_serial_sequence(a.attrelid::regclass::text, a.attname) INTO s FROM pg_attribute a
   WHERE a.attrelid = to_regclass(regexp_replace(lower(t), '^(dbo\.)', '')) AND a.attnum > 0
     AND pg_get_serial_sequence(a.attrelid::regclass::text, a.attname) IS NOT NULL LIMIT 1;
  IF s IS NULL THEN RETURN NULL; END IF;
  v := pg_sequence_last_value(s::regclass);
  IF v IS NULL THEN SELECT seqstart INTO v FROM pg_sequence WHERE seqrelid = s::regclass; END IF;
  RETURN v;
END $f$;
CREATE OR REPLACE FUNCTION sqlsrv_part(p text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$SELECT CASE lower(p)
  WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'q' THEN 'quarter' WHEN 'qq' THEN 'quarter'
  WHEN 'm' THEN 'month' WHEN 'mm' THEN 'month' WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day' WHEN 'dy' THEN 'doy'
  WHEN 'y' THEN 'doy' WHEN 'dayofyear' THEN 'doy' WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week'
  WHEN 'dw' THEN 'dow' WHEN 'weekday' THEN 'dow' WHEN 'hh' THEN 'hour' WHEN 'mi' THEN 'minute'
  WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second' WHEN 'ms' THEN 'millisecond'
  ELSE lower(p) END$f$;
CREATE OR REPLACE FUNCTION dateadd(p text, n double precision, d timestamp) RETURNS timestamp
  LANGUAGE sql IMMUTABLE AS $f$SELECT d + n * (CASE sqlsrv_part(p) WHEN 'quarter' THEN '3 month'
    WHEN 'doy' THEN '1 day' WHEN 'dow' THEN '1 day' ELSE '1 ' || sqlsrv_part(p) END)::interval$f$;
CREATE OR REPLACE FUNCTION datepart(p text, d timestamp) RETURNS int LANGUAGE sql IMMUTABLE
  AS $f$SELECT CASE sqlsrv_part(p) WHEN 'dow' THEN extract(dow FROM d)::int + 1
    ELSE date_part(sqlsrv_part(p), d)::int END$f$;
CREATE OR REPLACE FUNCTION datediff(p text, a timestamp, b timestamp) RETURNS int LANGUAGE sql IMMUTABLE
  AS $f$SELECT CASE sqlsrv_part(p) WHEN 'year' THEN extract(year FROM b)::int - extract(year FROM a)::int
    WHEN 'month' THEN (extract(year FROM b)::int - extract(year FROM a)::int) * 12
      + extract(month FROM b)::int - extract(month FROM a)::int
    WHEN 'hour' THEN ((b::date - a::date) * 24 + extract(hour FROM b) - extract(hour FROM a))::int
    WHEN 'minute' THEN (extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', b) - date_trunc('second', a))::int
    ELSE b::date - a::date END$f$;
CREATE OR REPLACE FUNCTION year(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::int';
CREATE OR REPLACE FUNCTION month(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::int';
CREATE OR REPLACE FUNCTION day(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::int';
CREATE SCHEMA IF NOT EXISTS sys;
CREATE OR REPLACE VIEW sys.sequences AS
  SELECT c.relname::text AS name, s.seqstart AS start_value, s.seqincrement AS increment,
         coalesce(pg_sequence_last_value(c.oid), s.seqstart) AS current_value
  FROM pg_sequence s JOIN pg_class c ON c.oid = s.seqrelid JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'public' AND c.relname <> 'sqlsrv_rowversion'
    AND NOT EXISTS (SELECT 1 FROM pg_depend d WHERE d.objid = c.oid AND d.deptype IN ('a', 'i'));
CREATE OR REPLACE VIEW sys.tables AS SELECT table_name::text AS name FROM information_schema.tables
  WHERE table_schema = 'public' AND table_type = 'BASE TABLE';
CREATE OR REPLACE FUNCTION sys.sp_columns_managed(cat text, own text, tab text, col text, mode int DEFAULT 0)
RETURNS TABLE ("TABLE_CATALOG" text, "TABLE_SCHEMA" text, "TABLE_NAME" text, "COLUMN_NAME" text,
  "ORDINAL_POSITION" int, "COLUMN_DEFAULT" text, "IS_NULLABLE" text, "DATA_TYPE" text,
  "CHARACTER_MAXIMUM_LENGTH" int, "CHARACTER_OCTET_LENGTH" int, "NUMERIC_PRECISION" int,
  "NUMERIC_PRECISION_RADIX" int, "NUMERIC_SCALE" int, "DATETIME_PRECISION" int,
  "CHARACTER_SET_CATALOG" text, "CHARACTER_SET_SCHEMA" text, "CHARACTER_SET_NAME" text,
  "COLLATION_CATALOG" text, "IS_SPARSE" int, "IS_COLUMN_SET" int, "IS_FILESTREAM" int)
LANGUAGE sql STABLE AS $f$
  SELECT c.table_catalog::text, 'dbo'::text, c.table_name::text, c.column_name::text,
    c.ordinal_position::int, c.column_default::text, c.is_nullable::text,
    CASE WHEN c.domain_name = 'sqlbit' THEN 'bit' WHEN c.data_type = 'integer' THEN 'int'
      WHEN c.data_type = 'character varying' THEN 'nvarchar' WHEN c.data_type = 'text' THEN 'nvarchar'
      WHEN c.data_type LIKE 'timestamp%' THEN 'datetime' WHEN c.data_type = 'double precision' THEN 'float'
      WHEN c.data_type = 'bytea' THEN 'varbinary' ELSE c.data_type::text END,
    c.character_maximum_length::int, c.character_octet_length::int, c.numeric_precision::int,
    c.numeric_precision_radix::int, c.numeric_scale::int, c.datetime_precision::int,
    NULL::text, NULL::text, NULL::text, NULL::text, 0, 0, 0
  FROM information_schema.columns c
  WHERE c.table_schema = 'public' AND (own IS NULL OR lower(own) IN ('dbo', 'public'))
    AND (tab IS NULL OR c.table_name = lower(tab)) AND (col IS NULL OR c.column_name = lower(col))
  ORDER BY c.table_name, c.ordinal_position $f$;
"""
_bitcols = {}          # database -> set of (table oid, attnum) of sqlbit columns, None = stale
_lock = threading.Lock()


def local_tz():
    tz = os.environ.get('TZ')
    if not tz and os.path.exists('/etc/timezone'):
        tz = open('/etc/timezone').read().strip()
    return tz or 'UTC'


def pg_connect(db, user, password):
    conn = psycopg2.connect(host=PGHOST, port=PGPORT, dbname=db.lower(), user=user, password=password)
    conn.autocommit = True
    cur = conn.cursor()
    cur.execute("SET datestyle TO 'ISO, MDY'; SET TIME ZONE %s", (local_tz(),))
    cur.execute("SELECT to_regprocedure('sys.sp_columns_managed(text,text,text,text,int)')")
    if cur.fetchone()[0] is None:
        with _lock:
            cur.execute(SETUP)
    return conn


# ---------------------------------------------------------------- SQL dialect translation
TOKRE = re.compile(r"""(?P<ws>\s+)|(?P<com>--[^\n]*|/\*.*?\*/)|(?P<str>[Nn]?'(?:[^']|'')*')
 |(?P<br>\[(?:[^\]]|\]\])*\])|(?P<qid>"(?:[^"]|"")*")|(?P<var>@@?[\w#$]+)
 |(?P<hex>0[xX][0-9a-fA-F]*)|(?P<num>(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)|(?P<id>[A-Za-z_#][\w$#]*)
 |(?P<op><>|!=|<=|>=|!<|!>|::|\|\||.)""", re.S | re.X)
SIMPLE = re.compile(r'^[A-Za-z_][\w$]*$')
HINTS = {'nolock', 'rowlock', 'updlock', 'holdlock', 'readpast', 'tablock', 'tablockx', 'paglock',
         'xlock', 'readuncommitted', 'readcommitted', 'serializable', 'repeatableread', 'nowait',
         'readcommittedlock', 'pad_index', 'statistics_norecompute', 'ignore_dup_key', 'fillfactor',
         'allow_row_locks', 'allow_page_locks', 'optimize_for_sequential_key', 'data_compression'}
KEYWORDS = set('''select distinct top all as from where and or not is null in like between case when
 then else end on join left right inner outer full cross group order by having union into asc desc
 over partition exists values set update delete insert with limit collate escape percent ilike'''.split())
SPLITKW = {'create', 'alter', 'drop', 'insert', 'use', 'print', 'grant', 'if', 'exec', 'execute', 'declare'}
DATEPARTFN = {'dateadd', 'datediff', 'datepart'}
OBJKW = {'table', 'sequence', 'index', 'view', 'function', 'procedure', 'schema', 'column', 'constraint'}
CMD = {'select': 0xC1, 'insert': 0xC3, 'delete': 0xC4, 'update': 0xC5}


class Tok:
    __slots__ = ('k', 't')

    def __init__(self, k, t):
        self.k, self.t = k, t

    def __repr__(self):
        return self.t

    def w(self):  # lower-case word, or '' for non-words
        return self.t.lower() if self.k == 'id' else ''


def tokenize(sql):
    out = []
    for m in TOKRE.finditer(sql):
        k, t = m.lastgroup, m.group()
        if k in ('ws', 'com'):
            continue
        if k == 'br':
            inner = t[1:-1].replace(']]', ']')
            k, t = ('id', inner) if SIMPLE.match(inner) else ('qid', '"' + inner.replace('"', '""') + '"')
        elif k == 'hex':
            k, t = 'raw', "'\\x%s'::bytea" % t[2:]
        elif k == 'str' and t[0] in 'Nn':
            t = t[1:]
        out.append(Tok(k, t))
    res, i = [], 0
    while i < len(out):   # drop the dbo schema: dbo.t -> t
        if out[i].w() == 'dbo' and i + 1 < len(out) and out[i + 1].t == '.':
            i += 2
            continue
        res.append(out[i])
        i += 1
    return res


def split_statements(sql):
    """Split a batch (or script) into statements: GO lines, ';' and statement keywords at depth 0."""
    stmts = []
    for chunk in re.split(r'(?im)^\s*GO\s*;?\s*$', sql):
        toks, cur, depth, body_seen = tokenize(chunk), [], 0, False
        for tk in toks:
            if tk.t == '(':
                depth += 1
            elif tk.t == ')':
                depth -= 1
            if depth == 0 and tk.t == ';':
                if cur:
                    stmts.append(cur)
                cur, body_seen = [], False
                continue
            w = tk.w()
            if depth == 0 and cur and ((w in SPLITKW and not (w == 'if' and cur[-1].w() in OBJKW)) or (w in ('set', 'update', 'delete') and cur[0].w() in
                                                        ('create', 'insert', 'use', 'set', 'drop', 'print'))):
                if cur[0].w() == 'if' and not body_seen:
                    body_seen = True
                elif not (w == 'insert' and cur[0].w() in ('exec', 'execute')):
                    stmts.append(cur)
                    cur, body_seen = [], False
            cur.append(tk)
        if cur:
            stmts.append(cur)
    return stmts


def render(toks):
    out = []
    for i, tk in enumerate(toks):
        if i and not (tk.t in ('.', ',', ')') or toks[i - 1].t in ('.', '(') or
                      (tk.t == '(' and toks[i - 1].k == 'id' and toks[i - 1].w() not in KEYWORDS)):
            out.append(' ')
        out.append(tk.t)
    return ''.join(out)


def close_of(toks, i):
    """Index of the ')' matching the '(' at toks[i]."""
    d = 0
    for j in range(i, len(toks)):
        if toks[j].t == '(':
            d += 1
        elif toks[j].t == ')':
            d -= 1
            if d == 0:
                return j
    raise ValueError('unbalanced parentheses')


def split_args(toks):
    args, cur, d = [], [], 0
    for tk in toks:
        if tk.t == '(':
            d += 1
        elif tk.t == ')':
            d -= 1
        if tk.t == ',' and d == 0:
            args.append(cur)
            cur = []
        else:
            cur.append(tk)
    args.append(cur)
    return args


def map_type(toks, i, ddl=False):
    """Translate the SQL Server type starting at toks[i]; returns (new tokens, index after)."""
    name = toks[i].w() or toks[i].t.strip('"').lower()
    j, arg = i + 1, None
    if j < len(toks) and toks[j].t == '(':
        e = close_of(toks, j)
        arg, j = toks[j + 1:e], e + 1
    argt = render(arg) if arg else ''
    text = argt.lower() == 'max'
    if name in ('nvarchar', 'varchar', 'nchar', 'char', 'ntext', 'text', 'sysname', 'xml'):
        if text or name in ('ntext', 'text', 'xml') or (name.endswith('varchar') and not arg):
            t = 'text' if arg or name in ('ntext', 'text', 'xml') else 'varchar(30)'
        elif name == 'sysname':
            t = 'varchar(128)'
        else:
            t = ('varchar' if 'var' in name else 'char') + '(%s)' % (argt or '1')
        if ddl:
            t += ' COLLATE ci'
    elif name in ('varbinary', 'binary', 'image'):
        t = 'bytea'
    elif name == 'datetime':
        t = 'timestamp(3)'
    elif name in ('datetime2', 'datetimeoffset'):
        t = 'timestamp(%d)' % min(int(argt or 6), 6)
    elif name == 'smalldatetime':
        t = 'timestamp(0)'
    elif name == 'bit':
        t = 'sqlbit' if ddl else 'boolean'
    elif name == 'tinyint':
        t = 'smallint'
    elif name == 'int':
        t = 'integer'
    elif name in ('float', 'real'):
        t = 'double precision' if name == 'float' else 'real'
    elif name in ('decimal', 'numeric'):
        t = 'numeric(%s)' % (argt or '18,0')
    elif name in ('money', 'smallmoney'):
        t = 'numeric(19,4)'
    elif name == 'uniqueidentifier':
        t = 'uuid'
    elif name in ('rowversion', 'timestamp') and ddl:
        t = "bigint DEFAULT nextval('sqlsrv_rowversion')"
    else:
        t = render(toks[i:j])
    return [Tok('raw', t)], j


def translate_ddl(toks):
    """CREATE TABLE / ALTER TABLE ... ADD: types in type position, IDENTITY, storage clauses."""
    out, i, depth, expect = [], 0, 0, None   # expect: 'name' -> next word is a column name, 'type'
    create = len(toks) > 1 and toks[0].w() == 'create' and toks[1].w() == 'table'
    while i < len(toks):
        tk, w = toks[i], toks[i].w()
        if tk.t == '(':
            depth += 1
            if create and depth == 1:
                expect = 'name'
        elif tk.t == ')':
            depth -= 1
        elif tk.t == ',' and depth == 1 and create:
            expect = 'name'
        elif w == 'add' and depth == 0:
            expect = 'name'
            out.append(tk)
            i += 1
            if i < len(toks) and toks[i].w() == 'column':
                i += 1
            continue
        if w in ('clustered', 'nonclustered', 'asc', 'desc'):
            i += 1
            continue
        if w in ('on', 'textimage_on') and i + 1 < len(toks) and toks[i + 1].w() == 'primary' and \
                (i + 2 >= len(toks) or toks[i + 2].w() != 'key'):
            i += 2
            continue
        if w == 'with' and i + 1 < len(toks) and toks[i + 1].t == '(' and toks[i + 2].w() in HINTS:
            i = close_of(toks, i + 1) + 1
            continue
        if w == 'identity':
            seed = 'START WITH 1 INCREMENT BY 1'
            if i + 1 < len(toks) and toks[i + 1].t == '(':
                e = close_of(toks, i + 1)
                a = split_args(toks[i + 2:e])
                seed = 'START WITH %s INCREMENT BY %s' % (render(a[0]), render(a[1]) if len(a) > 1 else '1')
                i = e
            out.append(Tok('raw', 'GENERATED BY DEFAULT AS IDENTITY (%s)' % seed))
            i += 1
            continue
        if expect == 'name' and tk.k in ('id', 'qid') and tk.t != '(':
            expect = None if w in ('constraint', 'primary', 'unique', 'foreign', 'check', 'index') else 'type'
            out.append(tk)
            i += 1
            continue
        if expect == 'type' and tk.k in ('id', 'qid'):
            expect = None
            new, i = map_type(toks, i, ddl=True)
            out.extend(new)
            continue
        out.append(tk)
        i += 1
    return out


class Translator:
    def __init__(self, cur, params):
        self.cur, self.params = cur, params   # params: dict or None
        self.identity_table = None            # the batch's last INSERT target, for SCOPE_IDENTITY()

    def cols_no_identity(self, table):
        self.cur.execute("""SELECT attname FROM pg_attribute a LEFT JOIN pg_attrdef d
            ON d.adrelid = a.attrelid AND d.adnum = a.attnum WHERE a.attrelid = to_regclass(%s)
            AND a.attnum > 0 AND NOT a.attisdropped AND a.attidentity = ''
            AND coalesce(pg_get_expr(d.adbin, d.adrelid), '') NOT LIKE 'nextval(%%' ORDER BY attnum""",
                         (table.lower(),))
        return ', '.join('"%s"' % r[0] for r in self.cur.fetchall())

    def translate(self, toks):
        """Returns PostgreSQL SQL text, or None for a statement that needs no work."""
        first = toks[0].w()
        second = toks[1].w() if len(toks) > 1 else ''
        if first in ('use', 'print', 'go') or (first == 'set' and not toks[1].k == 'var'):
            if first == 'set' and second == 'identity_insert' and toks[-1].w() == 'off':
                t = toks[2].t.lower()
                return ("DO $$BEGIN PERFORM setval(pg_get_serial_sequence('%s', 'id'), coalesce(max(id), 0) + 1, "
                        "false) FROM %s; END$$" % (t, t))
            return None
        if first == 'begin' and second in ('tran', 'transaction', ''):
            return 'BEGIN'
        if first in ('commit', 'rollback'):
            return first.upper()
        if first == 'if':
            return self.translate_if(toks)
        if first in ('create', 'alter') and second == 'table':
            toks = translate_ddl(toks)
        if first == 'create' and second == 'sequence':
            toks = [t for t in toks if t.w() not in ('nocache',)]
            if not any(t.w() == 'minvalue' for t in toks):   # SQL Server's default: the type's minimum
                typ = [toks[i + 1].w() for i, t in enumerate(toks[:-1]) if t.w() == 'as']
                toks.append(Tok('raw', 'MINVALUE %d' % {'int': -2 ** 31, 'integer': -2 ** 31, 'smallint': -2 ** 15,
                                                        'tinyint': 0}.get(typ[0] if typ else '', -2 ** 63)))
            for i, t in enumerate(toks):
                if t.w() == 'as':
                    toks[i + 1:i + 2], _ = map_type(toks, i + 1)
                    break
            sql = render(toks)
            return re.sub(r'(?i)\bNO\s+CACHE\b', '', sql)
        if first in ('create', 'drop') and second in ('index', 'nonclustered', 'clustered', 'unique'):
            toks = [t for t in toks if t.w() not in ('clustered', 'nonclustered')]
        if first in ('exec', 'execute'):
            name, args = toks[1], toks[2:]
            i = 2
            while i < len(toks) and toks[i].t == '.':
                name = Tok('raw', render(toks[1:i + 2]))
                i += 2
                args = toks[i:]
            toks = [Tok('raw', 'SELECT * FROM'), name, Tok('op', '(')] + args + [Tok('op', ')')]
        if first == 'insert':
            i = 2 if second == 'into' else 1
            while i + 2 < len(toks) and toks[i + 1].t == '.':
                i += 2
            self.identity_table = toks[i].t.strip('[]"').lower()
            toks = self.insert_columns(toks)
        return render(self.expr_pass(toks))

    def translate_if(self, toks):
        d, j = 0, 1
        for j in range(1, len(toks)):
            if toks[j].t == '(':
                d += 1
            elif toks[j].t == ')':
                d -= 1
            elif d == 0 and toks[j].w() in SPLITKW | {'select', 'update', 'delete', 'set', 'begin'}:
                break
        cond = render(self.expr_pass(toks[1:j]))
        body = self.translate(toks[j:]) or 'SELECT 1'
        return 'DO $do$ BEGIN IF %s THEN EXECUTE %s; END IF; END $do$' % (
            cond, psycopg2.extensions.QuotedString(body).getquoted().decode())

    def insert_columns(self, toks):
        i = 2 if len(toks) > 1 and toks[1].w() == 'into' else 1
        j = i + 1
        while j < len(toks) and toks[j].t == '.':
            j += 2
        if j >= len(toks) or toks[j].w() not in ('select', 'values'):
            return toks
        table = render(toks[i:j])
        cols = None
        if toks[j].w() == 'select':   # a select list of plain column names names the targets itself
            k, names = j + 1, []
            while k < len(toks):
                if toks[k].k in ('id', 'qid') and toks[k].w() not in KEYWORDS:
                    if k + 1 < len(toks) and toks[k + 1].t == '.':
                        k += 2
                        continue
                    names.append(toks[k].t)
                    k += 1
                    if k < len(toks) and toks[k].t == ',':
                        k += 1
                        continue
                    if k >= len(toks) or toks[k].w() == 'from':
                        cols = ', '.join(names)
                break
        if cols is None:
            cols = self.cols_no_identity(table)
        return toks[:j] + [Tok('raw', '(' + cols + ')')] + toks[j:]

    def expr_pass(self, toks):
        toks, out, i, n = list(toks), [], 0, len(toks)
        state = ['other']          # per parenthesis depth: 'sel' while in a select list
        limits = [None]
        aliases = {}
        order_by = False
        while i < n:
            tk, w = toks[i], toks[i].w()
            nxt = toks[i + 1] if i + 1 < n else None
            prev = out[-1] if out else None
            if tk.t == '(':
                state.append('other')
                limits.append(None)
            elif tk.t == ')' and len(state) > 1:
                state.pop()
                lim = limits.pop()
                if lim:
                    out.append(Tok('raw', 'LIMIT ' + lim))
            if w == 'select':
                state[-1] = 'sel'
                out.append(tk)
                i += 1
                if i < n and toks[i].w() in ('distinct', 'all'):
                    out.append(toks[i])
                    i += 1
                if i < n and toks[i].w() == 'top':
                    if toks[i + 1].t == '(':
                        e = close_of(toks, i + 1)
                        limits[-1] = render(self.expr_pass(toks[i + 2:e]))
                        i = e + 1
                    else:
                        limits[-1] = toks[i + 1].t
                        i += 2
                    if i < n and toks[i].w() == 'percent':
                        i += 1
                continue
            if state[-1] == 'sel' and w in ('from', 'into', 'where', 'group', 'order', 'having', 'union'):
                state[-1] = 'other'
            if w == 'order' and len(state) == 1:
                order_by = True
            # table hints
            if w == 'with' and nxt is not None and nxt.t == '(' and i + 2 < n and toks[i + 2].w() in HINTS:
                i = close_of(toks, i + 1) + 1
                continue
            if tk.t == '(' and nxt is not None and nxt.w() in HINTS and prev is not None and prev.k == 'id' \
                    and prev.w() not in KEYWORDS:
                state.pop()
                limits.pop()
                i = close_of(toks, i) + 1
                continue
            # column aliases keep their case
            if state[-1] == 'sel' and tk.k in ('id', 'qid') and (nxt is None or nxt.t not in ('.', '(')):
                is_alias = prev is not None and (prev.w() == 'as' or (
                    w not in KEYWORDS and prev.t != '.' and (prev.k in ('num', 'str', 'qid', 'var', 'raw') or prev.t == ')'
                                                             or (prev.k == 'id' and prev.w() not in KEYWORDS - {'end', 'null'}))))
                if is_alias:
                    name = tk.t[1:-1].replace('""', '"') if tk.k == 'qid' else tk.t
                    q = '"' + name.replace('"', '""') + '"'
                    aliases[name.lower()] = q
                    out.append(Tok('qid', q))
                    i += 1
                    continue
            if order_by and tk.k == 'id' and w in aliases and prev is not None and prev.t != '.' and \
                    (nxt is None or nxt.t not in ('.', '(')):
                out.append(Tok('qid', aliases[w]))
                i += 1
                continue
            # functions and special forms
            if nxt is not None and nxt.t == '(':
                if w == 'isnull':
                    out.append(Tok('id', 'coalesce'))
                    i += 1
                    continue
                if w == 'scope_identity':   # the identity of this batch's last INSERT, not another sequence's
                    out.append(Tok('raw', "currval(pg_get_serial_sequence('%s', 'id'))" % self.identity_table
                                   if self.identity_table else 'lastval()'))
                    i = close_of(toks, i + 1) + 1
                    continue
                if w == 'count':   # SQL Server's count() is int
                    e = close_of(toks, i + 1)
                    out += [tk, nxt] + self.expr_pass(toks[i + 2:e]) + [Tok('op', ')'), Tok('raw', '::int')]
                    i = e + 1
                    continue
                if w == 'datalength':
                    out.append(Tok('id', 'octet_length'))
                    i += 1
                    continue
                if w in ('getdate', 'sysdatetime', 'current_timestamp'):
                    out.append(Tok('raw', 'getdate()'))
                    i = close_of(toks, i + 1) + 1
                    continue
                if w in ('convert', 'try_convert', 'cast', 'try_cast'):
                    e = close_of(toks, i + 1)
                    inner = toks[i + 2:e]
                    if w.endswith('convert'):
                        a = split_args(inner)
                        typ, expr = a[0], a[1]
                    else:
                        d, k = 0, 0
                        for k, t in enumerate(inner):
                            d += (t.t == '(') - (t.t == ')')
                            if d == 0 and t.w() == 'as':
                                break
                        expr, typ = inner[:k], inner[k + 1:]
                    newtyp, _ = map_type(typ, 0)
                    out += [Tok('raw', 'CAST('), Tok('raw', render(self.expr_pass(expr))),
                            Tok('raw', 'AS'), newtyp[0], Tok('op', ')')]
                    i = e + 1
                    continue
                if w in DATEPARTFN and i + 2 < n and toks[i + 2].k == 'id':   # datepart name -> 'text'
                    toks[i + 2] = Tok('str', "'%s'" % toks[i + 2].t.lower())
            if w == 'current_timestamp':
                out.append(Tok('raw', 'getdate()'))
                i += 1
                continue
            if w == 'next' and nxt is not None and nxt.w() == 'value' and i + 2 < n and toks[i + 2].w() == 'for':
                j = i + 3
                name = toks[j].t.lower()
                while j + 1 < n and toks[j + 1].t == '.':
                    j += 2
                    name = toks[j].t.lower()
                out.append(Tok('raw', "nextval('%s')" % name))
                i = j + 1
                continue
            if w in ('like',):
                if prev is not None and prev.w() == 'not':
                    out.pop()
                    out.append(Tok('raw', 'COLLATE "default" NOT ILIKE'))
                else:
                    out.append(Tok('raw', 'COLLATE "default" ILIKE'))
                i += 1
                continue
            if tk.k == 'var':
                lw = tk.t.lower()
                if lw in ('@@identity',):
                    out.append(Tok('raw', 'lastval()'))
                elif lw == '@@rowcount':
                    out.append(Tok('raw', '0'))
                elif lw == '@@version':
                    out.append(Tok('raw', "'Microsoft SQL Server 2014 (stand-in on PostgreSQL)'"))
                elif self.params is not None and lw[1:] in self.params:
                    out.append(Tok('raw', '%%(%s)s' % lw[1:]))
                else:
                    raise SqlError(137, 'Must declare the scalar variable "%s".' % tk.t)
                i += 1
                continue
            if self.params is not None and '%' in tk.t:
                tk = Tok(tk.k, tk.t.replace('%', '%%'))
            out.append(tk)
            i += 1
        if limits[0]:
            out.append(Tok('raw', 'LIMIT ' + limits[0]))
        return out


class SqlError(Exception):
    def __init__(self, number, msg, cls=16):
        Exception.__init__(self, msg)
        self.number, self.msg, self.cls, self.pg = number, msg, cls, None


PGCODES = {'23505': 2627, '42P01': 208, '42703': 207, '42601': 102, '22012': 8134, '42883': 402,
           '23502': 515, '22P02': 245, '42P07': 2714, '42710': 2714, '40P01': 1205, '57014': 3617, '22001': 8152}


def run_statements(conn, sql, params=None):
    """Yields (description, rows, rowcount, curcmd) per statement; raises SqlError."""
    cur = conn.cursor()
    tr = Translator(cur, params)
    for toks in split_statements(sql):
        pg = None
        try:
            pg = tr.translate(toks)
            if DEBUG:
                print('  PG:', pg, params, file=sys.stderr)
            if pg is None:
                yield None, None, -1, 0
                continue
            cur.execute(pg, params) if params else cur.execute(pg)
            if toks[0].w() in ('create', 'alter', 'drop', 'if'):
                _bitcols.clear()
            if cur.description is not None:
                rows = cur.fetchall()
                yield cur.description, rows, len(rows), CMD['select']
            else:
                yield None, None, cur.rowcount if toks[0].w() in CMD else -1, CMD.get(toks[0].w(), 0)
        except psycopg2.Error as e:
            msg = (e.diag.message_primary or str(e)).strip() if e.diag else str(e).strip()
            err = SqlError(PGCODES.get(e.pgcode, 50000), msg)
            err.pg = pg
            raise err
        except SqlError:
            raise
        except Exception as e:
            raise SqlError(50000, 'stand-in could not translate statement: %s' % e)


def bit_columns(conn, reload=False):
    db = conn.info.dbname
    s = _bitcols.get(db)
    if s is None or reload:
        cur = conn.cursor()
        cur.execute("""SELECT a.attrelid, a.attnum FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid
                       WHERE t.typname = 'sqlbit' AND NOT a.attisdropped""")
        s = _bitcols[db] = set((r[0], r[1]) for r in cur.fetchall())
    return s


# ---------------------------------------------------------------- TDS encoding
def bvarchar(s):
    b = s.encode('utf-16-le')
    return bytes([len(s)]) + b


def usvarchar(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def envchange(typ, new, old):
    body = bytes([typ]) + new + old
    return b'\xe3' + struct.pack('<H', len(body)) + body


def done(token, status, cmd, count):
    return bytes([token]) + struct.pack('<HHQ', status, cmd, max(count, 0))


def error_token(number, msg, cls=16, info=False):
    body = struct.pack('<IBB', number, 1, cls) + usvarchar(msg[:4000]) + bvarchar('INVENTPAK') + bvarchar('') + \
        struct.pack('<I', 1)
    return (b'\xab' if info else b'\xaa') + struct.pack('<H', len(body)) + body


DT0 = datetime.datetime(1900, 1, 1)


def enc_datetime(v):
    if not isinstance(v, datetime.datetime):
        v = datetime.datetime(v.year, v.month, v.day)
    if v.tzinfo is not None:
        v = v.astimezone().replace(tzinfo=None)
    delta = v - DT0
    days, secs = delta.days, delta.seconds
    ticks = round((secs + delta.microseconds / 1e6) * 300)
    if ticks >= 25920000:
        days, ticks = days + 1, 0
    return b'\x08' + struct.pack('<iI', days, ticks)


def plp(b):
    if b is None:
        return b'\xff' * 8
    return struct.pack('<Q', len(b)) + (struct.pack('<I', len(b)) + b if b else b'') + b'\x00\x00\x00\x00'


def result_set(desc, rows, conn):
    """COLMETADATA + ROW tokens for a PostgreSQL result."""
    encs, meta = [], [b'\x81', struct.pack('<H', len(desc))]
    bits = None
    for ci, c in enumerate(desc):
        oid = c.type_code
        if oid == 21 and c.table_oid:
            bits = bits if bits is not None else bit_columns(conn)
            if (c.table_oid, c.table_column) not in bits:   # maybe a table made elsewhere: look again
                bits = bit_columns(conn, True)
            if (c.table_oid, c.table_column) in bits:
                oid = 16
        if oid in (20, 21, 23, 26):
            size = {20: 8, 21: 2, 23: 4, 26: 8}[oid]
            ti = bytes([0x26, size])
            fmt = {8: '<q', 2: '<h', 4: '<i'}[size]
            enc = (lambda f, s: lambda v: bytes([s]) + struct.pack(f, int(v)))(fmt, size)
        elif oid == 16:
            ti = b'\x68\x01'
            enc = lambda v: b'\x01' + (b'\x01' if v else b'\x00')
        elif oid in (700, 701):
            ti = b'\x6d\x08'
            enc = lambda v: b'\x08' + struct.pack('<d', float(v))
        elif oid == 1700:
            scale = c.scale if (c.scale is not None and c.precision is not None and c.precision > 0
                                and c.scale < 65535) else None
            if scale is None:
                scale = max([max(-r[ci].as_tuple().exponent, 0) for r in rows
                             if r[ci] is not None and r[ci].is_finite()] or [0])
            scale = min(scale, 38)
            ti = bytes([0x6c, 17, 38, scale])

            def enc(v, s=scale):
                u = int(v.scaleb(s).to_integral_value(decimal.ROUND_HALF_UP))
                return b'\x11' + (b'\x01' if u >= 0 else b'\x00') + abs(u).to_bytes(16, 'little')
        elif oid in (1082, 1114, 1184):
            ti = b'\x6f\x08'
            enc = enc_datetime
        elif oid == 17:
            ti = b'\xa5\xff\xff'
            enc = lambda v: plp(bytes(v))
        else:
            big = any(r[ci] is not None and len(str(r[ci])) > 4000 for r in rows)
            if big:
                ti = b'\xe7\xff\xff' + COLLATION
                enc = lambda v: plp(str(v).encode('utf-16-le'))
            else:
                ti = b'\xe7\x40\x1f' + COLLATION
                enc = lambda v: struct.pack('<H', len(str(v).encode('utf-16-le'))) + str(v).encode('utf-16-le')
        null = {0x26: b'\x00', 0x68: b'\x00', 0x6d: b'\x00', 0x6c: b'\x00', 0x6f: b'\x00'}.get(
            ti[0], b'\xff' * 8 if ti[1:3] == b'\xff\xff' else b'\xff\xff')
        encs.append((enc, null))
        meta.append(struct.pack('<IH', 0, 0x0009) + ti + bvarchar(c.name[:128]))
    out = [b''.join(meta)]
    for r in rows:
        out.append(b'\xd1')
        for v, (enc, null) in zip(r, encs):
            out.append(null if v is None else enc(v))
    return b''.join(out)


# ---------------------------------------------------------------- TDS decoding (RPC parameters)
class Reader:
    def __init__(self, b):
        self.b, self.p = b, 0

    def take(self, n):
        v = self.b[self.p:self.p + n]
        self.p += n
        return v

    def u8(self):
        return self.take(1)[0]

    def u16(self):
        return struct.unpack('<H', self.take(2))[0]

    def u32(self):
        return struct.unpack('<I', self.take(4))[0]

    def bvarchar(self):
        return self.take(self.u8() * 2).decode('utf-16-le')


FIXED = {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7f: 8, 0x3e: 8, 0x3b: 4, 0x3a: 4, 0x3d: 8, 0x3c: 8,
         0x7a: 4, 0x1f: 0}


def read_value(r):
    t = r.u8()
    if t in FIXED:
        data, info = r.take(FIXED[t]), None
    elif t in (0x26, 0x68, 0x6d, 0x6e, 0x6f, 0x24):
        r.u8()
        n = r.u8()
        data = r.take(n) if n else None
    elif t in (0x6a, 0x6c):
        r.u8()
        r.u8()
        scale = r.u8()
        n = r.u8()
        if not n:
            return None
        data = r.take(n)
        v = decimal.Decimal(int.from_bytes(data[1:], 'little')).scaleb(-scale)
        return v if data[0] else -v
    elif t in (0x28, 0x29, 0x2a, 0x2b):
        scale = r.u8() if t != 0x28 else 0
        n = r.u8()
        if not n:
            return None
        data = r.take(n)
        return dec_datetime2(t, scale, data)
    elif t in (0xe7, 0xef, 0xa7, 0xaf, 0xa5, 0xad):
        maxlen = r.u16()
        if t in (0xe7, 0xef, 0xa7, 0xaf):
            r.take(5)
        if maxlen == 0xffff:
            total = struct.unpack('<Q', r.take(8))[0]
            if total == 0xffffffffffffffff:
                return None
            parts = []
            while True:
                n = r.u32()
                if not n:
                    break
                parts.append(r.take(n))
            data = b''.join(parts)
        else:
            n = r.u16()
            if n == 0xffff:
                return None
            data = r.take(n)
        if t in (0xe7, 0xef):
            return data.decode('utf-16-le')
        if t in (0xa7, 0xaf):
            return data.decode('cp1252')
        return bytes(data)
    elif t in (0x63, 0x23, 0x22):
        r.u32()
        if t != 0x22:
            r.take(5)
        n = r.u32()
        if n == 0xffffffff:
            return None
        data = r.take(n)
        return data.decode('utf-16-le') if t == 0x63 else (data.decode('cp1252') if t == 0x23 else bytes(data))
    else:
        raise SqlError(8009, 'stand-in: unsupported parameter type 0x%02x' % t)
    if data is None:
        return None
    if t in (0x30, 0x34, 0x38, 0x7f, 0x26):
        return int.from_bytes(data, 'little', signed=len(data) > 1)
    if t in (0x32, 0x68):
        return 1 if data[0] else 0
    if t in (0x3e, 0x3b, 0x6d):
        return struct.unpack('<d' if len(data) == 8 else '<f', data)[0]
    if t in (0x3c, 0x7a, 0x6e):
        if len(data) == 8:
            hi, lo = struct.unpack('<iI', data)
            return decimal.Decimal((hi << 32) | lo).scaleb(-4)
        return decimal.Decimal(struct.unpack('<i', data)[0]).scaleb(-4)
    if t in (0x3d, 0x3a, 0x6f):
        if len(data) == 8:
            days, ticks = struct.unpack('<iI', data)
            return DT0 + datetime.timedelta(days=days, microseconds=round(ticks * 10000 / 3) * 1)
        days, mins = struct.unpack('<HH', data)
        return DT0 + datetime.timedelta(days=days, minutes=mins)
    if t == 0x24:
        return str(uuid.UUID(bytes_le=bytes(data)))
    return None


def dec_datetime2(t, scale, data):
    if t == 0x28:
        return datetime.date(1, 1, 1) + datetime.timedelta(days=int.from_bytes(data, 'little'))
    tlen = {0: 3, 1: 3, 2: 3, 3: 4, 4: 4}.get(scale, 5)
    units = int.from_bytes(data[:tlen], 'little')
    tm = datetime.timedelta(microseconds=units * 10 ** 6 // 10 ** scale)
    if t == 0x29:
        return (datetime.datetime.min + tm).time()
    d = datetime.datetime(1, 1, 1) + datetime.timedelta(days=int.from_bytes(data[tlen:tlen + 3], 'little')) + tm
    if t == 0x2b:   # datetimeoffset: stored as UTC, offset in minutes follows
        off = struct.unpack('<h', data[tlen + 3:tlen + 5])[0]
        d += datetime.timedelta(minutes=off)
    return d


# ---------------------------------------------------------------- TDS connection
class Handler(socketserver.BaseRequestHandler):
    def setup(self):
        self.pg, self.packet_size, self.db = None, 4096, 'master'

    def log(self, *a):
        if DEBUG:
            print('[%s]' % threading.get_ident(), *a, file=sys.stderr, flush=True)

    def recv_exact(self, n):
        buf = b''
        while len(buf) < n:
            c = self.request.recv(n - len(buf))
            if not c:
                raise EOFError
            buf += c
        return buf

    def read_message(self):
        data, typ = b'', None
        while True:
            hdr = self.recv_exact(8)
            typ, status, length = hdr[0], hdr[1], struct.unpack('>H', hdr[2:4])[0]
            data += self.recv_exact(length - 8)
            if status & 1:
                return typ, data

    def send(self, payload, typ=4):
        size, pid, i = self.packet_size - 8, 1, 0
        while True:
            chunk = payload[i:i + size]
            i += size
            last = i >= len(payload)
            self.request.sendall(struct.pack('>BBHHBB', typ, 1 if last else 0, len(chunk) + 8, 0, pid & 255, 0) + chunk)
            pid += 1
            if last:
                return

    def handle(self):
        try:
            while True:
                typ, data = self.read_message()
                if typ == 0x12:
                    self.prelogin()
                elif typ == 0x10:
                    if not self.login(data):
                        return
                elif typ == 0x01:
                    self.batch(data)
                elif typ == 0x03:
                    self.rpc(data)
                elif typ == 0x06:
                    self.send(done(0xfd, 0x20, 0, 0))
                elif typ == 0x0e:
                    self.transaction(data)
                else:
                    self.send(error_token(50000, 'stand-in: unsupported TDS message type %d' % typ) +
                              done(0xfd, 2, 0, 0))
        except (EOFError, ConnectionError):
            pass
        finally:
            if self.pg is not None:
                self.pg.close()

    def prelogin(self):
        opts = [(0, bytes([12, 0, 0x07, 0xd0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        off, head, body = 5 * len(opts) + 1, b'', b''
        for tok, val in opts:
            head += struct.pack('>BHH', tok, off + len(body), len(val))
            body += val
        self.send(head + b'\xff' + body)

    def login(self, d):
        def field(pos):
            ib, cch = struct.unpack('<HH', d[pos:pos + 4])
            return d[ib:ib + cch * 2]
        psize = struct.unpack('<I', d[8:12])[0]
        user = field(40).decode('utf-16-le')
        pw = bytes(((b ^ 0xa5) >> 4) | (((b ^ 0xa5) & 0xf) << 4) for b in field(44)).decode('utf-16-le')
        db = field(68).decode('utf-16-le') or user
        self.log('LOGIN', user, db, 'packet', psize)
        try:
            self.pg = pg_connect(db, user, pw)
        except Exception as e:
            self.log('login failed', e)
            self.send(error_token(18456, "Login failed for user '%s'. %s" % (user, str(e).strip()), 14) +
                      done(0xfd, 2, 0, 0))
            return False
        self.db = db
        if 512 <= psize <= 32767:
            self.packet_size = psize
        prog = bvarchar('Microsoft SQL Server')
        ack = b'\x01' + b'\x74\x00\x00\x04' + prog + bytes([12, 0, 0x07, 0xd0])
        out = envchange(1, bvarchar(db), bvarchar('master')) + \
            envchange(7, b'\x05' + COLLATION, b'\x00') + \
            b'\xad' + struct.pack('<H', len(ack)) + ack + \
            envchange(4, bvarchar(str(self.packet_size)), bvarchar('4096')) + done(0xfd, 0, 0, 0)
        self.send(out)
        return True

    @staticmethod
    def skip_headers(d):   # ALL_HEADERS (TDS 7.2+): total length first
        return struct.unpack('<I', d[:4])[0]

    def execute(self, sql, params, inproc):
        """Runs the statements; returns the TDS tokens (each statement followed by DONE/DONEINPROC)."""
        out, tok = [], 0xff if inproc else 0xfd
        try:
            for desc, rows, count, cmd in run_statements(self.pg, sql, params):
                if desc is not None:
                    out.append(result_set(desc, rows, self.pg))
                out.append(done(tok, 0x11 if count >= 0 else 0x01, cmd, count))
        except Exception as e:   # errors always go to the log, with the statement
            if not isinstance(e, SqlError):
                traceback.print_exc()
                e = SqlError(50000, 'stand-in failure: %s' % e)
            print('ERROR %s: %s\n  in: %s\n  as: %s' % (e.number, e.msg, sql.strip()[:2000], e.pg),
                  file=sys.stderr, flush=True)
            out.append(error_token(e.number, e.msg, e.cls))
            out.append(done(tok, 0x03, 0, 0))
        if out and not inproc:   # clear DONE_MORE on the final DONE
            last = bytearray(out[-1])
            last[-12:-10] = struct.pack('<H', struct.unpack('<H', last[-12:-10])[0] & ~1)
            out[-1] = bytes(last)
        return b''.join(out)

    def transaction(self, d):
        """Transaction manager request (SqlTransaction): begin 5, commit 7, rollback 8, save 9."""
        req = struct.unpack('<H', d[self.skip_headers(d):][:2])[0]
        sql = {5: 'BEGIN', 7: 'COMMIT', 8: 'ROLLBACK'}.get(req)
        try:
            if sql:
                self.pg.cursor().execute(sql)
        except psycopg2.Error as e:
            self.send(error_token(50000, str(e).strip()) + done(0xfd, 2, 0, 0))
            return
        desc = b'\x08' + struct.pack('<Q', id(self))
        env = {5: envchange(8, desc, b'\x00'), 7: envchange(9, b'\x00', desc),
               8: envchange(10, b'\x00', desc)}.get(req, b'')
        self.send(env + done(0xfd, 0, 0, 0))

    def batch(self, d):
        sql = d[self.skip_headers(d):].decode('utf-16-le')
        self.log('BATCH', sql)
        out = self.execute(sql, None, False)
        self.send(out or done(0xfd, 0, 0, 0))

    def rpc(self, d):
        r = Reader(d)
        r.p = self.skip_headers(d)
        n = r.u16()
        if n == 0xffff:
            proc = {10: 'sp_executesql'}.get(r.u16(), '?')
        else:
            proc = r.take(n * 2).decode('utf-16-le')
        r.u16()
        args = []
        try:
            while r.p < len(d) and d[r.p] not in (0x80, 0xff, 0xfe):
                name = r.bvarchar()
                r.u8()
                args.append((name, read_value(r)))
        except SqlError as e:
            self.send(error_token(e.number, e.msg) + done(0xfe, 2, 0, 0))
            return
        self.log('RPC', proc, args)
        if proc.lower().split('.')[-1] == 'sp_executesql':
            sql = args[0][1] if args else ''
            params = dict((nm.lstrip('@').lower(), v) for nm, v in args[2:])
            if not params:
                params = None
        else:
            sql = 'EXEC %s %s' % (proc, ', '.join('@%s' % nm.lstrip('@') for nm, _ in args))
            params = dict((nm.lstrip('@').lower(), v) for nm, v in args) or None
        out = self.execute(sql, params, True)
        self.send(out + b'\x79' + struct.pack('<i', 0) + done(0xfe, 0, 0xe0, 0))


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def load(path, db, user, pw):
    conn = pg_connect(db, user, pw)
    sql = open(path, encoding='utf-8-sig').read()
    n = 0
    try:
        for _ in run_statements(conn, sql):
            n += 1
    except SqlError as e:
        print('schema load failed after %d statements: %s\n  as: %s' % (n, e.msg, e.pg), file=sys.stderr)
        return 1
    print('loaded %s: %d statements' % (path, n))
    return 0


def main():
    args = sys.argv[1:]

    def opt(name, default):
        return args[args.index(name) + 1] if name in args else default
    if '--load' in args:
        sys.exit(load(opt('--load', None), opt('--db', 'InventPak'), opt('--user', 'inventpak'),
                      opt('--password', 'inventpak')))
    port = int(opt('--port', os.environ.get('TDS_PORT', '1433')))
    srv = Server(('127.0.0.1', port), Handler)
    print('SQL Server stand-in (TDS -> PostgreSQL %s:%s) listening on 127.0.0.1:%d' % (PGHOST, PGPORT, port),
          flush=True)
    srv.serve_forever()


if __name__ == '__main__':
    main()
