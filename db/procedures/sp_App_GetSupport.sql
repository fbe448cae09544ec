DELIMITER //
-- Support contacts of the package, then those of its destination (as sp_Web_PackageDetails T10).
CREATE OR REPLACE PROCEDURE sp_App_GetSupport(IN PackageID VARCHAR(100))
BEGIN
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    DECLARE did INT DEFAULT (SELECT p.DestinationID FROM Package p WHERE p.ID = pid);
    SELECT 'Success' AS Result, 'Support list.' AS Reason, s.ID, s.DestinationID, d.DestinationName, s.PackageID, p.PackageName, s.CityID, c.CityName,
        st.ID AS StateID, st.StateName, co.ID AS CountryID, co.CountryName, s.SupportName, s.MobileNo, s.Email, s.Remarks
    FROM DestinationSupport s
    LEFT JOIN Destination d ON d.ID = s.DestinationID LEFT JOIN Package p ON p.ID = s.PackageID
    LEFT JOIN City c ON c.ID = s.CityID LEFT JOIN State st ON st.ID = c.StateID LEFT JOIN Country co ON co.ID = st.CountryID
    WHERE s.IsActive = 1 AND (s.PackageID = pid OR (s.PackageID IS NULL AND s.DestinationID = did)) ORDER BY s.PackageID IS NULL, s.SupportName;
END //
DELIMITER ;
