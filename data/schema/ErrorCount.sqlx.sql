CREATE TABLE ErrorCount (WarningCount INTEGER, ErrorCount INTEGER);
