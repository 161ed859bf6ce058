-- Teaches PostgreSQL the T-SQL pieces that the code's queries use, so that the queries run as
-- they are written for SQL Server.

-- ISNULL(value, replacement)
CREATE FUNCTION isnull(anyelement, anyelement) RETURNS anyelement AS 'SELECT COALESCE($1, $2)' LANGUAGE sql IMMUTABLE;

-- GETDATE()
CREATE FUNCTION getdate() RETURNS timestamp AS 'SELECT LOCALTIMESTAMP(3)' LANGUAGE sql STABLE;

-- bit columns compared with 0 and 1
CREATE FUNCTION tsql_bit_eq(boolean, integer) RETURNS boolean AS 'SELECT $1 = ($2 <> 0)' LANGUAGE sql IMMUTABLE;
CREATE FUNCTION tsql_bit_ne(boolean, integer) RETURNS boolean AS 'SELECT $1 <> ($2 <> 0)' LANGUAGE sql IMMUTABLE;
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql_bit_eq, NEGATOR = <>);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql_bit_ne, NEGATOR = =);

-- + joins text
CREATE FUNCTION tsql_concat(text, text) RETURNS text AS 'SELECT $1 || $2' LANGUAGE sql IMMUTABLE;
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql_concat);

-- DATEDIFF(unit, start, end): the number of unit boundaries crossed, as SQL Server counts them.
CREATE FUNCTION datediff(text, timestamp, timestamp) RETURNS integer AS $$
    SELECT CASE lower($1)
        WHEN 'year' THEN extract(year FROM $3) - extract(year FROM $2)
        WHEN 'month' THEN (extract(year FROM $3) * 12 + extract(month FROM $3)) - (extract(year FROM $2) * 12 + extract(month FROM $2))
        WHEN 'day' THEN CAST($3 AS date) - CAST($2 AS date)
        WHEN 'hour' THEN extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600
        WHEN 'minute' THEN extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60
        ELSE extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))
    END::integer
$$ LANGUAGE sql IMMUTABLE;

-- DATEADD(unit, number, date)
CREATE FUNCTION dateadd(text, integer, timestamp) RETURNS timestamp AS 'SELECT $3 + $2 * CAST(''1 '' || $1 AS interval)' LANGUAGE sql IMMUTABLE;

-- IIF(condition, then, else)
CREATE FUNCTION iif(boolean, anyelement, anyelement) RETURNS anyelement AS 'SELECT CASE WHEN $1 THEN $2 ELSE $3 END' LANGUAGE sql IMMUTABLE;

-- DATENAME(month, date): the English month name (the stand-in passes the unit as a string).
CREATE FUNCTION datename(text, timestamp) RETURNS text AS $$
    SELECT CASE lower($1)
        WHEN 'month' THEN trim(to_char($2, 'FMMonth'))
        WHEN 'weekday' THEN trim(to_char($2, 'FMDay'))
        ELSE CAST(date_part($1, $2) AS integer)::text
    END
$$ LANGUAGE sql IMMUTABLE;
