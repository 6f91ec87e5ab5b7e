-- The receipts that carry an employer id, summed per employer and month.
CREATE VIEW ReceiptsTotals AS
SELECT row_number() OVER (ORDER BY rcpthistempid, year, month) AS id, month, year, receipts, rcpthistempid
FROM (SELECT rcpthistempid,
             CAST(strftime('%m', RcptHistTranDate) AS INTEGER) AS month,
             CAST(strftime('%Y', RcptHistTranDate) AS INTEGER) AS year,
             ROUND(SUM(RcptHistAmt), 4) AS receipts
      FROM rcptshist
      WHERE rcpthistempid IS NOT NULL
      GROUP BY rcpthistempid, year, month);
