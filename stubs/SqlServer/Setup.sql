-- Stand-in for SQL Server: what every database behind the TDS endpoint holds so that the
-- T-SQL the suite sends runs on PostgreSQL. Run (idempotently) the first time a database is used.
-- Original spellings and SQL Server types live in comments: table comment = name,
-- column comment = 'Name:type:length' (written by the stand-in on CREATE/ALTER TABLE).
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA IF NOT EXISTS mssql;

CREATE OR REPLACE FUNCTION mssql.getdate() RETURNS timestamp(3) LANGUAGE sql VOLATILE AS
$$ SELECT localtimestamp(3) $$;
CREATE OR REPLACE FUNCTION mssql.year(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT extract(year FROM $1)::int $$;
CREATE OR REPLACE FUNCTION mssql.month(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT extract(month FROM $1)::int $$;
CREATE OR REPLACE FUNCTION mssql.day(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT extract(day FROM $1)::int $$;
CREATE OR REPLACE FUNCTION mssql.len(text) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT length(rtrim($1)) $$;
CREATE OR REPLACE FUNCTION mssql.charindex(text, text) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT strpos(lower($2), lower($1)) $$;
CREATE OR REPLACE FUNCTION mssql.round(double precision, int) RETURNS double precision LANGUAGE sql IMMUTABLE AS
$$ SELECT round($1::numeric, $2)::double precision $$;
CREATE OR REPLACE FUNCTION mssql.round(numeric, int, int) RETURNS numeric LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END $$;
CREATE OR REPLACE FUNCTION mssql.scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS
$$ BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END $$;

CREATE OR REPLACE FUNCTION mssql.datepart(text, timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE lower($1)
    WHEN 'dw' THEN extract(dow FROM $2)::int + 1 WHEN 'weekday' THEN extract(dow FROM $2)::int + 1
    WHEN 'yy' THEN extract(year FROM $2)::int WHEN 'yyyy' THEN extract(year FROM $2)::int WHEN 'year' THEN extract(year FROM $2)::int
    WHEN 'qq' THEN extract(quarter FROM $2)::int WHEN 'q' THEN extract(quarter FROM $2)::int WHEN 'quarter' THEN extract(quarter FROM $2)::int
    WHEN 'mm' THEN extract(month FROM $2)::int WHEN 'm' THEN extract(month FROM $2)::int WHEN 'month' THEN extract(month FROM $2)::int
    WHEN 'dy' THEN extract(doy FROM $2)::int WHEN 'y' THEN extract(doy FROM $2)::int WHEN 'dayofyear' THEN extract(doy FROM $2)::int
    WHEN 'dd' THEN extract(day FROM $2)::int WHEN 'd' THEN extract(day FROM $2)::int WHEN 'day' THEN extract(day FROM $2)::int
    WHEN 'wk' THEN extract(week FROM $2)::int WHEN 'ww' THEN extract(week FROM $2)::int WHEN 'week' THEN extract(week FROM $2)::int
    WHEN 'hh' THEN extract(hour FROM $2)::int WHEN 'hour' THEN extract(hour FROM $2)::int
    WHEN 'mi' THEN extract(minute FROM $2)::int WHEN 'n' THEN extract(minute FROM $2)::int WHEN 'minute' THEN extract(minute FROM $2)::int
    WHEN 'ss' THEN floor(extract(second FROM $2))::int WHEN 's' THEN floor(extract(second FROM $2))::int WHEN 'second' THEN floor(extract(second FROM $2))::int
   END $$;
CREATE OR REPLACE FUNCTION mssql.unit(text) RETURNS interval LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE lower($1)
    WHEN 'yy' THEN interval '1 year' WHEN 'yyyy' THEN interval '1 year' WHEN 'year' THEN interval '1 year'
    WHEN 'qq' THEN interval '3 month' WHEN 'q' THEN interval '3 month' WHEN 'quarter' THEN interval '3 month'
    WHEN 'mm' THEN interval '1 month' WHEN 'm' THEN interval '1 month' WHEN 'month' THEN interval '1 month'
    WHEN 'wk' THEN interval '7 day' WHEN 'ww' THEN interval '7 day' WHEN 'week' THEN interval '7 day'
    WHEN 'hh' THEN interval '1 hour' WHEN 'hour' THEN interval '1 hour'
    WHEN 'mi' THEN interval '1 minute' WHEN 'n' THEN interval '1 minute' WHEN 'minute' THEN interval '1 minute'
    WHEN 'ss' THEN interval '1 second' WHEN 's' THEN interval '1 second' WHEN 'second' THEN interval '1 second'
    ELSE interval '1 day' END $$;
CREATE OR REPLACE FUNCTION mssql.dateadd(text, double precision, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
$$ SELECT $3 + trunc($2) * mssql.unit($1) $$;
CREATE OR REPLACE FUNCTION mssql.datediff(text, timestamp, timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE
    WHEN lower($1) IN ('yy', 'yyyy', 'year') THEN extract(year FROM $3)::int - extract(year FROM $2)::int
    WHEN lower($1) IN ('qq', 'q', 'quarter') THEN (extract(year FROM $3)::int * 4 + extract(quarter FROM $3)::int) - (extract(year FROM $2)::int * 4 + extract(quarter FROM $2)::int)
    WHEN lower($1) IN ('mm', 'm', 'month') THEN (extract(year FROM $3)::int * 12 + extract(month FROM $3)::int) - (extract(year FROM $2)::int * 12 + extract(month FROM $2)::int)
    WHEN lower($1) IN ('wk', 'ww', 'week') THEN (($3::date - extract(dow FROM $3)::int) - ($2::date - extract(dow FROM $2)::int)) / 7
    WHEN lower($1) IN ('hh', 'hour') THEN (floor(extract(epoch FROM date_trunc('hour', $3))) - floor(extract(epoch FROM date_trunc('hour', $2))))::int / 3600
    WHEN lower($1) IN ('mi', 'n', 'minute') THEN (floor(extract(epoch FROM date_trunc('minute', $3))) - floor(extract(epoch FROM date_trunc('minute', $2))))::int / 60
    WHEN lower($1) IN ('ss', 's', 'second') THEN (floor(extract(epoch FROM $3)) - floor(extract(epoch FROM $2)))::int
    ELSE $3::date - $2::date END $$;
-- CONVERT(varchar, date, style)
CREATE OR REPLACE FUNCTION mssql.convert_style(timestamp, int) RETURNS text LANGUAGE sql IMMUTABLE AS
$$ SELECT to_char($1, CASE $2
    WHEN 1 THEN 'MM/DD/YY' WHEN 101 THEN 'MM/DD/YYYY' WHEN 3 THEN 'DD/MM/YY' WHEN 103 THEN 'DD/MM/YYYY'
    WHEN 4 THEN 'DD.MM.YY' WHEN 104 THEN 'DD.MM.YYYY' WHEN 5 THEN 'DD-MM-YY' WHEN 105 THEN 'DD-MM-YYYY'
    WHEN 6 THEN 'DD Mon YY' WHEN 106 THEN 'DD Mon YYYY' WHEN 7 THEN 'Mon DD, YY' WHEN 107 THEN 'Mon DD, YYYY'
    WHEN 8 THEN 'HH24:MI:SS' WHEN 108 THEN 'HH24:MI:SS' WHEN 10 THEN 'MM-DD-YY' WHEN 110 THEN 'MM-DD-YYYY'
    WHEN 11 THEN 'YY/MM/DD' WHEN 111 THEN 'YYYY/MM/DD' WHEN 12 THEN 'YYMMDD' WHEN 112 THEN 'YYYYMMDD'
    WHEN 23 THEN 'YYYY-MM-DD' WHEN 20 THEN 'YYYY-MM-DD HH24:MI:SS' WHEN 120 THEN 'YYYY-MM-DD HH24:MI:SS'
    WHEN 21 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS'
    ELSE 'Mon DD YYYY HH12:MIAM' END) $$;

-- '' where SQL Server converts it: 0 in a number column, 1900-01-01 in a date column; the
-- stand-in writes a compared or assigned '' as mssql.blank(the other side), of that side's type.
CREATE OR REPLACE FUNCTION mssql.blank(anyelement) RETURNS anyelement LANGUAGE plpgsql IMMUTABLE AS
$$ DECLARE v ALIAS FOR $0; BEGIN
  v := CASE WHEN pg_typeof($1) IN ('smallint'::regtype, 'integer', 'bigint', 'real', 'double precision') THEN '0'
            WHEN pg_typeof($1) IN ('timestamp'::regtype, 'date') THEN '1900-01-01' ELSE '' END;
  RETURN v; END $$;

-- string + string
CREATE OR REPLACE FUNCTION mssql.concat_plus(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT $1 || $2 $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator o JOIN pg_namespace n ON n.oid = o.oprnamespace
                 WHERE n.nspname = 'mssql' AND o.oprname = '+') THEN
    CREATE OPERATOR mssql.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = mssql.concat_plus);
  END IF;
END $$;

-- the SQL Server type of a column: from its comment, else from PostgreSQL's type
CREATE OR REPLACE FUNCTION mssql.col_name(oid, int, name) RETURNS text LANGUAGE sql STABLE AS
$$ SELECT coalesce(nullif(split_part(col_description($1, $2), ':', 1), ''), $3::text) $$;
CREATE OR REPLACE FUNCTION mssql.col_type(oid, int, oid) RETURNS text LANGUAGE sql STABLE AS
$$ SELECT coalesce(nullif(split_part(col_description($1, $2), ':', 2), ''),
    CASE format_type($3, NULL) WHEN 'integer' THEN 'int' WHEN 'bigint' THEN 'bigint' WHEN 'smallint' THEN 'smallint'
      WHEN 'double precision' THEN 'float' WHEN 'real' THEN 'real' WHEN 'numeric' THEN 'decimal' WHEN 'boolean' THEN 'bit'
      WHEN 'timestamp without time zone' THEN 'datetime' WHEN 'date' THEN 'date' WHEN 'bytea' THEN 'varbinary'
      WHEN 'uuid' THEN 'uniqueidentifier' ELSE 'nvarchar' END) $$;
CREATE OR REPLACE FUNCTION mssql.col_length(oid, int) RETURNS int LANGUAGE sql STABLE AS
$$ SELECT nullif(split_part(col_description($1, $2), ':', 3), '')::int $$;

DROP VIEW IF EXISTS mssql.key_column_usage, mssql.columns, mssql.tables, mssql.databases, mssql.syscolumns, mssql.sysobjects;
CREATE VIEW mssql.sysobjects AS
  SELECT c.oid::int AS id, coalesce(obj_description(c.oid, 'pg_class'), c.relname::text)::citext AS name,
         (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS xtype, (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS type
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'p');
CREATE VIEW mssql.syscolumns AS
  SELECT a.attrelid::int AS id, mssql.col_name(a.attrelid, a.attnum, a.attname)::citext AS name,
         (row_number() OVER (PARTITION BY a.attrelid ORDER BY a.attnum))::smallint AS colid
  FROM pg_attribute a JOIN mssql.sysobjects o ON o.id = a.attrelid::int
  WHERE a.attnum > 0 AND NOT a.attisdropped;
CREATE OR REPLACE FUNCTION mssql.db_name() RETURNS text LANGUAGE sql STABLE AS
$$ SELECT coalesce(shobj_description(oid, 'pg_database'), datname::text) FROM pg_database WHERE datname = current_database() $$;
CREATE VIEW mssql.databases AS
  SELECT coalesce(shobj_description(oid, 'pg_database'), datname::text)::citext AS name, oid::int AS database_id FROM pg_database WHERE NOT datistemplate AND datname NOT IN ('postgres');
CREATE VIEW mssql.tables AS
  SELECT mssql.db_name()::citext AS table_catalog, 'dbo'::citext AS table_schema, name AS table_name,
         (CASE xtype WHEN 'V' THEN 'VIEW' ELSE 'BASE TABLE' END)::citext AS table_type
  FROM mssql.sysobjects;
CREATE VIEW mssql.columns AS
  SELECT mssql.db_name()::citext AS table_catalog, 'dbo'::citext AS table_schema, o.name AS table_name,
         mssql.col_name(a.attrelid, a.attnum, a.attname)::citext AS column_name,
         (row_number() OVER (PARTITION BY a.attrelid ORDER BY a.attnum))::int AS ordinal_position,
         pg_get_expr(d.adbin, d.adrelid)::citext AS column_default,
         (CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END)::citext AS is_nullable,
         mssql.col_type(a.attrelid, a.attnum, a.atttypid)::citext AS data_type,
         CASE WHEN mssql.col_type(a.attrelid, a.attnum, a.atttypid) IN ('varchar', 'nvarchar', 'char', 'nchar', 'text', 'ntext', 'varbinary', 'binary', 'image')
              THEN coalesce(mssql.col_length(a.attrelid, a.attnum), -1) END AS character_maximum_length,
         CASE WHEN mssql.col_type(a.attrelid, a.attnum, a.atttypid) IN ('varchar', 'nvarchar', 'char', 'nchar', 'text', 'ntext', 'varbinary', 'binary', 'image')
              THEN coalesce(mssql.col_length(a.attrelid, a.attnum) * CASE WHEN mssql.col_type(a.attrelid, a.attnum, a.atttypid) LIKE 'n%' THEN 2 ELSE 1 END, -1) END AS character_octet_length,
         information_schema._pg_numeric_precision(a.atttypid, a.atttypmod)::smallint AS numeric_precision,
         information_schema._pg_numeric_precision_radix(a.atttypid, a.atttypmod)::smallint AS numeric_precision_radix,
         information_schema._pg_numeric_scale(a.atttypid, a.atttypmod)::int AS numeric_scale,
         information_schema._pg_datetime_precision(a.atttypid, a.atttypmod)::smallint AS datetime_precision,
         NULL::citext AS character_set_catalog, NULL::citext AS character_set_schema, NULL::citext AS character_set_name,
         NULL::citext AS collation_catalog
  FROM pg_attribute a JOIN mssql.sysobjects o ON o.id = a.attrelid::int
  LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
  WHERE a.attnum > 0 AND NOT a.attisdropped;
CREATE VIEW mssql.key_column_usage AS
  SELECT mssql.db_name()::citext AS constraint_catalog, 'dbo'::citext AS constraint_schema, k.conname::citext AS constraint_name,
         mssql.db_name()::citext AS table_catalog, 'dbo'::citext AS table_schema, o.name AS table_name,
         mssql.col_name(a.attrelid, a.attnum, a.attname)::citext AS column_name, p.n::int AS ordinal_position
  FROM pg_constraint k JOIN mssql.sysobjects o ON o.id = k.conrelid::int
  CROSS JOIN LATERAL unnest(k.conkey) WITH ORDINALITY AS p(attnum, n)
  JOIN pg_attribute a ON a.attrelid = k.conrelid AND a.attnum = p.attnum
  WHERE k.contype IN ('p', 'u', 'f');

CREATE OR REPLACE FUNCTION mssql.datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE WHEN lower($1) IN ('mm', 'm', 'month') THEN to_char($2, 'FMMonth')
    WHEN lower($1) IN ('dw', 'weekday') THEN to_char($2, 'FMDay')
    ELSE mssql.datepart($1, $2)::text END $$;
CREATE OR REPLACE FUNCTION mssql.datalength(text) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT length($1) * 2 $$;
CREATE OR REPLACE FUNCTION mssql.datalength(bytea) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT length($1) $$;
CREATE OR REPLACE FUNCTION mssql.serverproperty(text) RETURNS text LANGUAGE sql STABLE AS
$$ SELECT CASE lower($1) WHEN 'machinename' THEN current_setting('mssql.machine_name', true)
    WHEN 'servername' THEN current_setting('mssql.machine_name', true) WHEN 'productversion' THEN '9.00.5000'
    WHEN 'edition' THEN 'Stand-in' END $$;
CREATE OR REPLACE FUNCTION mssql.host_name() RETURNS text LANGUAGE sql STABLE AS
$$ SELECT current_setting('mssql.host_name', true) $$;

-- text compared with a number: SQL Server converts the text to the number
CREATE OR REPLACE FUNCTION mssql.text_num(citext) RETURNS numeric LANGUAGE sql IMMUTABLE AS $$ SELECT trim($1::text)::numeric $$;
CREATE OR REPLACE FUNCTION mssql.eq_text_num(citext, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT mssql.text_num($1) = $2 $$;
CREATE OR REPLACE FUNCTION mssql.ne_text_num(citext, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT mssql.text_num($1) <> $2 $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator o JOIN pg_namespace n ON n.oid = o.oprnamespace
                 WHERE n.nspname = 'mssql' AND o.oprname = '=' AND o.oprleft = 'citext'::regtype) THEN
    CREATE OPERATOR mssql.= (LEFTARG = citext, RIGHTARG = numeric, FUNCTION = mssql.eq_text_num);
    CREATE OPERATOR mssql.<> (LEFTARG = citext, RIGHTARG = numeric, FUNCTION = mssql.ne_text_num);
  END IF;
END $$;

-- datetime + n / datetime - n: n days
CREATE OR REPLACE FUNCTION mssql.add_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT $1 + $2 * interval '1 day' $$;
CREATE OR REPLACE FUNCTION mssql.sub_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT $1 - $2 * interval '1 day' $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator o JOIN pg_namespace n ON n.oid = o.oprnamespace
                 WHERE n.nspname = 'mssql' AND o.oprname = '+' AND o.oprleft = 'timestamp'::regtype) THEN
    CREATE OPERATOR mssql.+ (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = mssql.add_days);
    CREATE OPERATOR mssql.- (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = mssql.sub_days);
  END IF;
END $$;
