-- One row of case counts for the trustee. A case is closed when ClosedDate is set, pending when
-- not closed and PendingStatus is not blank, else active; confirmed when ConfirmDate is set.
CREATE VIEW trustee_statistics AS
SELECT '1' AS a,
       SUM(active) AS activeCases,
       SUM(julianday('now', 'localtime') - julianday(FiledDate) BETWEEN 0 AND 30) AS openedLast30,
       SUM(julianday('now', 'localtime') - julianday(ClosedDate) BETWEEN 0 AND 30) AS closedLast30,
       SUM(julianday(FirstMtgDate) - julianday('now', 'localtime') BETWEEN 0 AND 30) AS firstMtgNext30,
       SUM(pending) AS pendingClosed,
       SUM(active AND ConfirmDate IS NOT NULL) AS activeConfirmed,
       SUM(active AND ConfirmDate IS NULL) AS activeUnconfirmed,
       SUM(active AND ConfirmDate IS NULL AND days < 30) AS unconfirmedUnder30,
       SUM(active AND ConfirmDate IS NULL AND days >= 30 AND days < 60) AS unconfirmed30to60,
       SUM(active AND ConfirmDate IS NULL AND days >= 60 AND days < 90) AS unconfirmed60to90,
       SUM(active AND ConfirmDate IS NULL AND days >= 90) AS unconfirmedOver90
FROM (SELECT FiledDate, ClosedDate, FirstMtgDate, ConfirmDate,
             ClosedDate IS NULL AND TRIM(COALESCE(PendingStatus, '')) = '' AS active,
             ClosedDate IS NULL AND TRIM(COALESCE(PendingStatus, '')) <> '' AS pending,
             julianday('now', 'localtime') - julianday(FiledDate) AS days
      FROM casemaster);
