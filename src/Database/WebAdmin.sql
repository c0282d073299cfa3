CREATE TABLE SSOConfiguration (
    Link integer PRIMARY KEY,
    UID varchar(50),
    SessionId varchar(50),
    Param1 varchar(100),
    Param2 varchar(100),
    Encode varchar(10),
    Method varchar(10),
    SSOLink varchar(500)
);

CREATE FUNCTION stp_GetSSOConfiguration(link integer) RETURNS SETOF SSOConfiguration
    AS 'SELECT * FROM SSOConfiguration WHERE Link = $1' LANGUAGE sql;
