-- Per employer that cases name for the debtor or the co-debtor, its active and closed cases.
CREATE VIEW EmployerStatistics AS
SELECT employers.id,
       SUM(CASE WHEN c.ClosedDate IS NULL AND TRIM(COALESCE(c.PendingStatus, '')) = '' THEN 1 ELSE 0 END) AS Active,
       SUM(CASE WHEN c.ClosedDate IS NOT NULL THEN 1 ELSE 0 END) AS Closed
FROM (SELECT Employer1 AS id, CaseNumber FROM casemaster
      UNION SELECT Employer2, CaseNumber FROM casemaster
      UNION SELECT CoEmployer1, CaseNumber FROM casemaster
      UNION SELECT CoEmployer2, CaseNumber FROM casemaster) AS employers
JOIN casemaster AS c ON c.CaseNumber = employers.CaseNumber
WHERE employers.id IS NOT NULL
GROUP BY employers.id;
