create table if not exists sys__db__columns (table_id integer, column_id integer, column_name text, data_type text, db_data_type text, allow_null integer, size integer, precision integer, scale integer);
create table if not exists sys__db__tables_origin (table_id integer, origin text);
