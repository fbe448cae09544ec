DELIMITER //
CREATE OR REPLACE PROCEDURE sp_PackagePage_Support(IN pid INT, IN did INT)
BEGIN
    -- Result sets T10-T11 of sp_App_PackageDetails and sp_Web_PackageDetails.
    -- T10 support contacts of the package, else of its destination
    SELECT s.ID, s.DestinationID, d.DestinationName, s.PackageID, p.PackageName, s.CityID, c.CityName, st.ID AS StateID, st.StateName,
        co.ID AS CountryID, co.CountryName, s.SupportName, s.MobileNo, s.Email, s.Remarks
    FROM DestinationSupport s
    LEFT JOIN Destination d ON d.ID = s.DestinationID LEFT JOIN Package p ON p.ID = s.PackageID
    LEFT JOIN City c ON c.ID = s.CityID LEFT JOIN State st ON st.ID = c.StateID LEFT JOIN Country co ON co.ID = st.CountryID
    WHERE s.IsActive = 1 AND (s.PackageID = pid OR (s.PackageID IS NULL AND s.DestinationID = did)) ORDER BY s.PackageID IS NULL, s.SupportName;
    -- T11 cancellation policy of the package, else the general one
    SELECT cp.ID, cp.OrderNo, cp.CancellationPer, cp.Description FROM CancellationPolicy cp
    WHERE cp.IsActive = 1 AND (cp.PackageID = pid OR (cp.PackageID IS NULL AND NOT EXISTS (SELECT 1 FROM CancellationPolicy x WHERE x.PackageID = pid AND x.IsActive = 1)))
    ORDER BY cp.OrderNo, cp.ID;
END //
DELIMITER ;
