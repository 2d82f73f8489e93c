-- Stand-in for Microsoft SQL Server: what every database of the stand-in holds (the PostgreSQL template zvt_template):
-- case-insensitive text, T-SQL's built-in functions and the system views that the programs read.
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA sys;
-- SQL Server converts nvarchar to int where the two meet (a text key column compared with an int column)
CREATE CAST (citext AS integer) WITH INOUT AS IMPLICIT;

-- text + text concatenates (T-SQL), and keeps comparing case-insensitively
CREATE FUNCTION public.zvt_concat(text, text) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS 'SELECT ($1 || $2)::citext';
CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = public.zvt_concat);
CREATE FUNCTION public.rtrim(citext) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS 'SELECT pg_catalog.rtrim($1::text)::citext';
CREATE FUNCTION public.ltrim(citext) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS 'SELECT pg_catalog.ltrim($1::text)::citext';
-- RTRIM(datetime) gives SQL Server's default style 'Mon dd yyyy hh:miAM'
CREATE FUNCTION public.rtrim(timestamp) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS
  $$SELECT (to_char($1, 'Mon ') || lpad(extract(day FROM $1)::int::text, 2) || ' ' || to_char($1, 'YYYY ') || lpad(to_char($1, 'FMHH12'), 2) || to_char($1, ':MIAM'))::citext$$;
CREATE FUNCTION public.rtrim(numeric) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1::text::citext';
CREATE FUNCTION public.rtrim(integer) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1::text::citext';
CREATE FUNCTION public.len(text) RETURNS int LANGUAGE sql IMMUTABLE STRICT AS 'SELECT length(pg_catalog.rtrim($1))';
CREATE FUNCTION public.upper(citext) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS 'SELECT pg_catalog.upper($1::text)::citext';
CREATE FUNCTION public.lower(citext) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS 'SELECT pg_catalog.lower($1::text)::citext';

-- COUNT (the stand-in calls it zvt_count) and SUM of int give int, as in SQL Server
CREATE FUNCTION public.zvt_cnt(int, anyelement) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT $1 + CASE WHEN $2 IS NULL THEN 0 ELSE 1 END';
CREATE AGGREGATE public.zvt_count(*) (SFUNC = int4inc, STYPE = int, INITCOND = '0');
CREATE AGGREGATE public.zvt_count(anyelement) (SFUNC = public.zvt_cnt, STYPE = int, INITCOND = '0');
CREATE AGGREGATE public.sum(int) (SFUNC = int4pl, STYPE = int);

-- date functions
-- GETDATE() keeps SQL Server's datetime grain, 1/300 second
CREATE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql STABLE AS
  $$SELECT date_trunc('second', t) + round(round((extract(microseconds FROM t) % 1000000) * 0.0003) * 1000000 / 300.0) * interval '1 microsecond'
    FROM (SELECT localtimestamp AS t) n$$;
CREATE FUNCTION public.sysdatetime() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp';
CREATE FUNCTION public.year(timestamp) RETURNS int LANGUAGE sql IMMUTABLE STRICT AS 'SELECT extract(year FROM $1)::int';
CREATE FUNCTION public.month(timestamp) RETURNS int LANGUAGE sql IMMUTABLE STRICT AS 'SELECT extract(month FROM $1)::int';
CREATE FUNCTION public.day(timestamp) RETURNS int LANGUAGE sql IMMUTABLE STRICT AS 'SELECT extract(day FROM $1)::int';
CREATE FUNCTION public.zvt_part(text) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS
  $$SELECT CASE lower($1) WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter'
    WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day' WHEN 'dy' THEN 'doy' WHEN 'y' THEN 'doy' WHEN 'dayofyear' THEN 'doy'
    WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'dw' THEN 'dow' WHEN 'weekday' THEN 'dow' WHEN 'hh' THEN 'hour' WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute'
    WHEN 'ss' THEN 'second' WHEN 's' THEN 'second' WHEN 'ms' THEN 'millisecond' ELSE lower($1) END$$;
CREATE FUNCTION public.dateadd(text, float8, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE STRICT AS
  $$SELECT CASE public.zvt_part($1) WHEN 'year' THEN $3 + make_interval(years => trunc($2)::int) WHEN 'quarter' THEN $3 + make_interval(months => 3 * trunc($2)::int)
    WHEN 'month' THEN $3 + make_interval(months => trunc($2)::int) WHEN 'week' THEN $3 + make_interval(weeks => trunc($2)::int)
    WHEN 'hour' THEN $3 + make_interval(hours => trunc($2)::int) WHEN 'minute' THEN $3 + make_interval(mins => trunc($2)::int)
    WHEN 'second' THEN $3 + make_interval(secs => trunc($2)) WHEN 'millisecond' THEN $3 + make_interval(secs => trunc($2) / 1000)
    ELSE $3 + make_interval(days => trunc($2)::int) END$$;
-- DATEDIFF counts the boundaries crossed between the two dates
CREATE FUNCTION public.datediff(text, timestamp, timestamp) RETURNS int LANGUAGE sql IMMUTABLE STRICT AS
  $$SELECT CASE public.zvt_part($1)
    WHEN 'year' THEN extract(year FROM $3)::int - extract(year FROM $2)::int
    WHEN 'quarter' THEN (extract(year FROM $3)::int * 4 + extract(quarter FROM $3)::int) - (extract(year FROM $2)::int * 4 + extract(quarter FROM $2)::int)
    WHEN 'month' THEN (extract(year FROM $3)::int * 12 + extract(month FROM $3)::int) - (extract(year FROM $2)::int * 12 + extract(month FROM $2)::int)
    WHEN 'week' THEN ((date_trunc('day', $3)::date - extract(dow FROM $3)::int) - (date_trunc('day', $2)::date - extract(dow FROM $2)::int)) / 7
    WHEN 'hour' THEN (extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)::int
    WHEN 'minute' THEN (extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)::int
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))::int
    WHEN 'millisecond' THEN (extract(epoch FROM $3 - $2) * 1000)::int
    ELSE $3::date - $2::date END$$;
CREATE FUNCTION public.datepart(text, timestamp) RETURNS int LANGUAGE sql IMMUTABLE STRICT AS
  $$SELECT CASE public.zvt_part($1) WHEN 'dow' THEN extract(dow FROM $2)::int + 1 ELSE date_part(public.zvt_part($1), $2)::int END$$;

-- the server's own properties
CREATE FUNCTION public.connectionproperty(text) RETURNS citext LANGUAGE sql STABLE STRICT AS
  $$SELECT CASE lower($1) WHEN 'client_net_address' THEN current_setting('zvt.client_addr', true) WHEN 'local_net_address' THEN '127.0.0.1'
    WHEN 'local_tcp_port' THEN '1433' WHEN 'net_transport' THEN 'TCP' WHEN 'protocol_type' THEN 'TSQL' WHEN 'auth_scheme' THEN 'SQL' END::citext$$;
CREATE FUNCTION public.fulltextserviceproperty(text) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT 0';
CREATE FUNCTION public.db_id() RETURNS int LANGUAGE sql STABLE AS 'SELECT oid::int FROM pg_database WHERE datname = current_database()';
CREATE FUNCTION public.db_id(text) RETURNS int LANGUAGE sql STABLE AS 'SELECT oid::int FROM pg_database WHERE lower(datname) = lower($1)';
CREATE FUNCTION public.db_name() RETURNS citext LANGUAGE sql STABLE AS 'SELECT current_database()::citext';

-- system views
CREATE VIEW sys.databases AS SELECT datname::citext AS name, oid::int AS database_id, 'Thai_CI_AS'::citext AS collation_name, 0 AS state
  FROM pg_database WHERE datname NOT IN ('postgres', 'template0', 'template1', 'zvt_template');
CREATE VIEW sys.sysdatabases AS SELECT name, database_id AS dbid FROM sys.databases;
CREATE VIEW sys.dm_exec_connections AS SELECT current_setting('zvt.spid')::int AS session_id, current_setting('zvt.client_addr')::citext AS client_net_address,
  '127.0.0.1'::citext AS local_net_address, 1433 AS local_tcp_port, 'TCP'::citext AS net_transport, 'SQL'::citext AS auth_scheme;
CREATE VIEW sys.sysprocesses AS SELECT current_setting('zvt.spid')::int AS spid, db_id() AS dbid, current_setting('zvt.login')::citext AS loginame,
  current_setting('zvt.host')::citext AS hostname, current_setting('zvt.app')::citext AS program_name;
CREATE VIEW sys.dm_exec_sessions AS SELECT spid AS session_id, loginame AS login_name, hostname AS host_name, program_name FROM sys.sysprocesses;
CREATE VIEW sys.syslogins AS SELECT rolname::citext AS loginname, rolname::citext AS name FROM pg_roles WHERE rolcanlogin;
CREATE VIEW sys.sql_logins AS SELECT name FROM sys.syslogins;
CREATE VIEW sys.sysfiles AS SELECT 1 AS fileid, (current_setting('data_directory') || '/' || current_database() || '.mdf')::citext AS filename,
  current_database()::citext AS name;
CREATE VIEW sys.master_files AS SELECT db_id() AS database_id, 0 AS type, 1 AS file_id, (current_database() || '_Data')::citext AS name,
  (current_setting('data_directory') || '/' || current_database() || '.mdf')::citext AS physical_name
  UNION ALL SELECT db_id(), 1, 2, (current_database() || '_Log')::citext, (current_setting('data_directory') || '/' || current_database() || '_1.ldf')::citext;
CREATE VIEW sys.indexes AS SELECT i.indexrelid::int AS index_id, c.relname::citext AS name, i.indrelid::int AS object_id, i.indisprimary AS is_primary_key
  FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = 'public';
CREATE VIEW sys.tables AS SELECT relname::citext AS name, oid::int AS object_id FROM pg_class WHERE relkind = 'r' AND relnamespace = 'public'::regnamespace;
CREATE VIEW sys.objects AS SELECT relname::citext AS name, oid::int AS object_id, CASE relkind WHEN 'r' THEN 'U' WHEN 'v' THEN 'V' ELSE 'X' END::citext AS type
  FROM pg_class WHERE relnamespace = 'public'::regnamespace;
CREATE VIEW sys.columns AS SELECT a.attname::citext AS name, a.attrelid::int AS object_id, a.attnum::int AS column_id
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid WHERE c.relnamespace = 'public'::regnamespace AND a.attnum > 0 AND NOT a.attisdropped;
