DELIMITER //
-- Active destinations of a tour type (0 = all) with their cheapest package's price, their package count and the user's wishlist flag (IsPackage = 0).
CREATE OR REPLACE PROCEDURE sp_App_GetAllInternational(IN UserID VARCHAR(100), IN TourTypeID VARCHAR(100))
BEGIN
    DECLARE uid INT DEFAULT IF(UserID REGEXP '^[0-9]+$', CAST(UserID AS INT), 0);
    DECLARE tid INT DEFAULT IF(TourTypeID REGEXP '^[0-9]+$', CAST(TourTypeID AS INT), 0);
    SELECT 'Success' AS Result, 'Destination list.' AS Reason, d.ID, d.DestinationName, d.TourTypeID, d.CategoryID,
        IF(EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = uid AND w.PackageID = d.ID AND w.IsPackage = 0), 1, 0) AS wishlist,
        (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = d.ID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1) AS image,
        (SELECT COUNT(*) FROM Package p WHERE p.DestinationID = d.ID AND p.IsActive = 1) AS Count,
        COALESCE(pp.Rate, 0) AS Rate, COALESCE(pp.OriginalRate, 0) AS OriginalRate, COALESCE(pp.Childrate_bed, 0) AS Childrate_bed1,
        COALESCE(pp.ChildRate, 0) AS ChildRate1, COALESCE(pp.Infant, 0) AS Infant, COALESCE(pp.DiscountedAmount, 0) AS DiscountedAmount,
        COALESCE(pp.IsRupees, 0) AS IsRupees, COALESCE(pp.PersonType, 0) AS PersonType, COALESCE(pp.CurrencyImage, '') AS CurrencyImage
    FROM Destination d LEFT JOIN PackagePrice pp ON pp.DestinationID = d.ID AND pp.DestRank = 1
    WHERE d.IsActive = 1 AND (tid = 0 OR d.TourTypeID = tid)
    ORDER BY d.DestinationName, d.ID;
    -- is the user known
    SELECT IF(EXISTS (SELECT 1 FROM Users u WHERE u.ID = uid), 'Success', 'Fail') AS Result;
    -- the site's currency pictures (the first active currency)
    SELECT COALESCE(c.CurrencyName, '') AS Name, COALESCE(c.White, '') AS white, COALESCE(c.Blue, '') AS Blue, COALESCE(c.Black, '') AS Black
    FROM (SELECT 1 AS one) x LEFT JOIN Currency c ON c.ID = (SELECT MIN(c2.ID) FROM Currency c2 WHERE c2.IsActive = 1);
END //
DELIMITER ;
