DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_PackageDetails(IN UserID VARCHAR(100), IN PackageID VARCHAR(100))
BEGIN
    -- The app's package page: 13 result sets, read by position (App.PackageDetails); T0 is empty for an unknown or inactive package.
    -- Answers as sp_Web_PackageDetails does: OriginalRate = the admin's rate, DiscountedAmount = the package discount on it, Rate = the difference;
    -- the rate of each rate type is the one valid today, else the next to start; T0 shows the lowest of them.
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    DECLARE uid INT DEFAULT IF(UserID REGEXP '^[0-9]+$', CAST(UserID AS INT), 0);
    DECLARE did INT DEFAULT (SELECT p.DestinationID FROM Package p WHERE p.ID = pid);
    DECLARE best INT;
    CALL sp_PackagePage_Prepare(pid, best);

    -- T0 the package
    SELECT 'Success' AS Result, 'Package details.' AS Reason, p.ID, p.PackageName, p.Day, p.Night, p.Description,
        IF(EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = uid AND w.PackageID = p.ID AND w.IsPackage = 1), 1, 0) AS wishlist,
        CAST(ROUND(COALESCE(r.Rate, 0) - COALESCE(x.disc, 0)) AS SIGNED) AS Rate, CAST(ROUND(COALESCE(r.Rate, 0)) AS SIGNED) AS OriginalRate,
        CAST(ROUND(COALESCE(r.Childrate_bed, 0)) AS SIGNED) AS Childrate_bed, CAST(ROUND(COALESCE(r.ChildRate, 0)) AS SIGNED) AS ChildRate,
        CAST(ROUND(COALESCE(r.Infant, 0)) AS SIGNED) AS Infant, CAST(ROUND(COALESCE(x.disc, 0)) AS SIGNED) AS DiscountedAmount, p.IsRupees,
        COALESCE(r.PersonType, 0) AS PersonType,
        COALESCE((SELECT ROUND(AVG(v.Rating), 1) FROM Review v WHERE v.PackageID = p.ID AND v.IsActive = 1 AND v.IsTestimonial = 0), 0) AS Review,
        COALESCE(p.ItineraryDocument, '') AS ItineraryDocument,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = p.ID AND pi.IsActive = 1
                  ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
                 (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        p.IsGroupPackage, COALESCE(c.CurrencyImage, '') AS CurrencyImage
    FROM Package p
    LEFT JOIN PackageRate r ON r.ID = best
    LEFT JOIN Currency c ON c.ID = r.CurrencyID
    LEFT JOIN (SELECT r2.ID, LEAST(r2.Rate, IF(p2.IsDiscount = 1, IF(p2.IsRupees = 1, p2.Discount, r2.Rate * p2.Discount / 100), 0)) AS disc
               FROM PackageRate r2 JOIN Package p2 ON p2.ID = r2.PackageID) x ON x.ID = r.ID
    WHERE p.ID = pid AND p.IsActive = 1;
    -- T1 photos
    SELECT di.ID, di.Image, di.Title FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID
    WHERE pi.PackageID = pid AND pi.IsActive = 1 AND di.IsActive = 1 ORDER BY pi.IsMain DESC, pi.ID;
    -- T2 facilities
    SELECT f.ID AS FacilityID, f.Name AS FacilityName, f.Image AS FacilityImage FROM PackageFacility pf JOIN Facility f ON f.ID = pf.FacilityID
    WHERE pf.PackageID = pid AND pf.IsActive = 1 AND f.IsActive = 1 ORDER BY f.Name;
    -- T3 hotels (per itinerary day, then those tied to the package)
    SELECT t.Day, h.ID, h.Name, h.Star AS star, h.Address, h.Website,
        (SELECT hi.Image FROM HotelImage hi WHERE hi.HotelID = h.ID AND hi.IsActive = 1 ORDER BY hi.IsMain DESC, hi.ID LIMIT 1) AS Image
    FROM tmp_hotel t JOIN Hotel h ON h.ID = t.HotelID WHERE h.IsActive = 1 ORDER BY t.Day IS NULL, t.Day, h.Name;
    CALL sp_PackagePage_Content(pid, did);
    -- T9 availability: a fixed departure date (FixedDate 'YYYY-MM-DD,...') from today on
    SELECT IF(EXISTS (SELECT 1 FROM Package p, JSON_TABLE(CONCAT('["', REPLACE(REPLACE(REPLACE(COALESCE(p.FixedDate, ''), '"', ''), '\\', ''), ',', '","'), '"]'),
                      '$[*]' COLUMNS (d VARCHAR(100) PATH '$')) j
                      WHERE p.ID = pid AND p.IsFixedDate = 1 AND TRIM(j.d) REGEXP '^[0-9]{4}-[0-9]{2}-[0-9]{2}$' AND CAST(TRIM(j.d) AS DATE) >= CURDATE()),
              'Success', 'Fail') AS Result;
    CALL sp_PackagePage_Support(pid, did);
    -- T12 rate types
    SELECT CAST(ROUND(r.Rate - x.disc) AS SIGNED) AS Rate, r.RateDescription, CAST(ROUND(r.ThreeSharingRate) AS SIGNED) AS ThreeSharingRate,
        r.ThreeSharingRateDescription, CAST(ROUND(r.FourSharingRate) AS SIGNED) AS FourSharingRate, r.FourSharingRateDescription,
        r.PackageRateTypeID, rt.RateTypeName, rt.Description, r.PackageRateTypeDescription, COALESCE(c.CurrencyImage, '') AS CurrencyImage,
        CAST(ROUND(r.Rate) AS SIGNED) AS OriginalRate, CAST(ROUND(r.Childrate_bed) AS SIGNED) AS Childrate_bed, CAST(ROUND(r.ChildRate) AS SIGNED) AS ChildRate,
        CAST(ROUND(r.Infant) AS SIGNED) AS Infant, CAST(ROUND(x.disc) AS SIGNED) AS DiscountedAmount, p.IsRupees, COALESCE(r.PersonType, 0) AS PersonType,
        r.Childrate_bedDescription, r.ChildrateDescription, r.InfateDescription
    FROM tmp_rate t JOIN PackageRate r ON r.ID = t.ID JOIN Package p ON p.ID = r.PackageID
    JOIN (SELECT r2.ID, LEAST(r2.Rate, IF(p2.IsDiscount = 1, IF(p2.IsRupees = 1, p2.Discount, r2.Rate * p2.Discount / 100), 0)) AS disc
          FROM PackageRate r2 JOIN Package p2 ON p2.ID = r2.PackageID WHERE r2.PackageID = pid) x ON x.ID = r.ID
    LEFT JOIN PackageRateType rt ON rt.ID = r.PackageRateTypeID LEFT JOIN Currency c ON c.ID = r.CurrencyID
    ORDER BY r.PackageRateTypeID, r.PersonType, r.Rate;
    DROP TEMPORARY TABLE IF EXISTS tmp_rate, tmp_hotel;
END //
DELIMITER ;
