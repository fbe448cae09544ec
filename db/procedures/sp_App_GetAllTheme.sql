DELIMITER //
-- Active destinations of a tour category (Destination.CategoryID is a comma list) with the columns of sp_App_GetAllInternational's first set.
CREATE OR REPLACE PROCEDURE sp_App_GetAllTheme(IN UserID VARCHAR(100), IN CategoryID VARCHAR(100))
BEGIN
    DECLARE uid INT DEFAULT IF(UserID REGEXP '^[0-9]+$', CAST(UserID AS INT), 0);
    SELECT 'Success' AS Result, 'Destination list.' AS Reason, d.ID, d.DestinationName, d.TourTypeID, d.CategoryID,
        IF(EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = uid AND w.PackageID = d.ID AND w.IsPackage = 0), 1, 0) AS wishlist,
        (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = d.ID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1) AS image,
        (SELECT COUNT(*) FROM Package p WHERE p.DestinationID = d.ID AND p.IsActive = 1) AS Count,
        COALESCE(pp.Rate, 0) AS Rate, COALESCE(pp.OriginalRate, 0) AS OriginalRate, COALESCE(pp.Childrate_bed, 0) AS Childrate_bed1,
        COALESCE(pp.ChildRate, 0) AS ChildRate1, COALESCE(pp.Infant, 0) AS Infant, COALESCE(pp.DiscountedAmount, 0) AS DiscountedAmount,
        COALESCE(pp.IsRupees, 0) AS IsRupees, COALESCE(pp.PersonType, 0) AS PersonType, COALESCE(pp.CurrencyImage, '') AS CurrencyImage
    FROM Destination d LEFT JOIN PackagePrice pp ON pp.DestinationID = d.ID AND pp.DestRank = 1
    WHERE d.IsActive = 1 AND FIND_IN_SET(TRIM(CategoryID), REPLACE(COALESCE(d.CategoryID, ''), ' ', '')) > 0
    ORDER BY d.DestinationName, d.ID;
END //
DELIMITER ;
