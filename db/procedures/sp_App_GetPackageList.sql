DELIMITER //
-- Active packages of a destination, cheapest first, with their price (PackagePrice), likes (wishlist entries) and rating (users' reviews).
CREATE OR REPLACE PROCEDURE sp_App_GetPackageList(IN DestinationID VARCHAR(100))
BEGIN
    SELECT 'Success' AS Result, 'Package list.' AS Reason, p.ID, p.PackageName, p.DestinationID, p.Day, p.Night,
        (SELECT COUNT(*) FROM Wishlist w WHERE w.PackageID = p.ID AND w.IsPackage = 1) AS LikeCount,
        pp.Rate, pp.OriginalRate, pp.Childrate_bed, pp.ChildRate, pp.Infant, pp.DiscountedAmount, pp.IsRupees, pp.PersonType,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = p.ID AND pi.IsActive = 1
                  ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
                 (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        COALESCE((SELECT ROUND(AVG(v.Rating), 1) FROM Review v WHERE v.PackageID = p.ID AND v.IsActive = 1 AND v.IsTestimonial = 0), 0) AS Rating,
        p.IsGroupPackage, pp.CurrencyImage
    FROM Package p JOIN PackagePrice pp ON pp.PackageID = p.ID
    WHERE p.DestinationID = IF(DestinationID REGEXP '^[0-9]+$', CAST(DestinationID AS INT), 0) AND p.IsActive = 1
    ORDER BY pp.Rate, p.PackageName;
END //
DELIMITER ;
