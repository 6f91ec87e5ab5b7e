-- dbo.searchForCreditor @phone, @email, @state, @city, @zip, @name, @address1, @address2, @attorneyOnly, @includeInactive
-- The creditors whose columns contain each value that is given; with @attorneyOnly only those that
-- are a case's attorney, without @includeInactive none of type 'I'.
SELECT cr.*
FROM creditors AS cr
WHERE (@phone IS NULL OR cr.Phone LIKE '%' || @phone || '%')
  AND (@email IS NULL OR cr.EMailAddr LIKE '%' || @email || '%')
  AND (@state IS NULL OR cr.State LIKE '%' || @state || '%')
  AND (@city IS NULL OR cr.City LIKE '%' || @city || '%')
  AND (@zip IS NULL OR cr.Zip LIKE '%' || @zip || '%')
  AND (@name IS NULL OR cr.Name LIKE '%' || @name || '%')
  AND (@address1 IS NULL OR cr.Address1 LIKE '%' || @address1 || '%')
  AND (@address2 IS NULL OR cr.Address2 LIKE '%' || @address2 || '%')
  AND (@attorneyOnly = 0 OR cr.CreditorNum IN (SELECT AttorneyNum FROM casemaster))
  AND (@includeInactive = 1 OR COALESCE(cr.CredType, '') <> 'I');
