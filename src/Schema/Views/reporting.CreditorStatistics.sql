-- Per creditor that claims name, its cases: closed when ClosedDate is set, pending when not closed
-- and PendingStatus is not blank, else active.
CREATE VIEW CreditorStatistics AS
SELECT claims.Creditor AS id,
       SUM(CASE WHEN c.ClosedDate IS NULL AND TRIM(COALESCE(c.PendingStatus, '')) = '' THEN 1 ELSE 0 END) AS Active,
       SUM(CASE WHEN c.ClosedDate IS NOT NULL THEN 1 ELSE 0 END) AS Closed,
       SUM(CASE WHEN c.ClosedDate IS NULL AND TRIM(COALESCE(c.PendingStatus, '')) <> '' THEN 1 ELSE 0 END) AS Pending
FROM (SELECT DISTINCT Creditor, CaseId FROM Claims WHERE Creditor IS NOT NULL) AS claims
JOIN casemaster AS c ON c.CaseNumber = claims.CaseId
GROUP BY claims.Creditor;
