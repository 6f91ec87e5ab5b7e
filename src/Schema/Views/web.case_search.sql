-- The case master columns that the case search shows; ssn and ssn2 are the last four characters.
CREATE VIEW case_search AS
SELECT Div AS div, CaseNumber AS casenumber, Chapter AS chapter, LastName AS lastname, DebtorName AS debtorname,
       CoDbtrName AS codbtrname, Address1 AS address1, Address2 AS address2, City AS city, State AS state,
       Zip AS zip, Status AS status, PendingStatus AS pendingstatus,
       substr(SocSec, -4) AS ssn, substr(SocSec2, -4) AS ssn2, NULL AS NDCStatus,
       DelqAmt, BaseAmt, FundsAvail, TotalBalDue, TotalRcpts
FROM casemaster;
