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
    DROP TEMPORARY TABLE IF EXISTS tmp_rate, tmp_hotel;
    CREATE TEMPORARY TABLE tmp_rate AS
    SELECT r.ID, ROW_NUMBER() OVER (PARTITION BY r.PackageRateTypeID, r.PersonType
        ORDER BY (COALESCE(r.FromDate, CURDATE()) <= CURDATE()) DESC, r.FromDate, r.Rate) AS rn
    FROM PackageRate r WHERE r.PackageID = pid AND r.IsActive = 1 AND (r.ToDate IS NULL OR r.ToDate >= CURDATE());
    DELETE FROM tmp_rate WHERE rn > 1;
    SET best = (SELECT r.ID FROM tmp_rate t JOIN PackageRate r ON r.ID = t.ID ORDER BY r.Rate, r.ID LIMIT 1);
    CREATE TEMPORARY TABLE tmp_hotel AS
    SELECT pi.Day, pi.HotelID FROM PackageItinerary pi WHERE pi.PackageID = pid AND pi.IsActive = 1 AND pi.HotelID IS NOT NULL
    UNION ALL
    SELECT NULL, h.ID FROM Hotel h WHERE h.PackageID = pid AND NOT EXISTS (SELECT 1 FROM PackageItinerary x WHERE x.PackageID = pid AND x.HotelID = h.ID);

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
    -- T4 itinerary summary
    SELECT pi.Day, pi.ID, pi.Title, pi.CityID, c.CityName,
        (SELECT di.Image FROM ItineraryImage ii JOIN DestinationImage di ON di.ID = ii.ImageID WHERE ii.ItineraryID = pi.ID AND ii.IsActive = 1 ORDER BY ii.ID LIMIT 1) AS Image
    FROM PackageItinerary pi LEFT JOIN City c ON c.ID = pi.CityID WHERE pi.PackageID = pid AND pi.IsActive = 1 ORDER BY pi.Day, pi.ID;
    -- T5 attractions of the destination
    SELECT a.Image, a.ID, a.DestinationID, a.AttractionTypeID, t.Name AS TypeName, a.Name, c.CityName
    FROM Attraction a LEFT JOIN AttractionType t ON t.ID = a.AttractionTypeID LEFT JOIN City c ON c.ID = a.CityID
    WHERE a.DestinationID = did AND a.IsActive = 1 ORDER BY a.Name;
    -- T6 inclusions, T7 exclusions
    SELECT i.Name FROM PackageInclusion pi JOIN DestinationInclusion i ON i.ID = pi.InclusionID
    WHERE pi.PackageID = pid AND pi.IsActive = 1 AND i.IsActive = 1 AND i.Type = 1 ORDER BY i.Name;
    SELECT i.Name FROM PackageInclusion pi JOIN DestinationInclusion i ON i.ID = pi.InclusionID
    WHERE pi.PackageID = pid AND pi.IsActive = 1 AND i.IsActive = 1 AND i.Type <> 1 ORDER BY i.Name;
    -- T8 FAQ
    SELECT f.ID, f.Question, f.Answer FROM PackageFAQ pf JOIN DestinationFAQ f ON f.ID = pf.FAQID
    WHERE pf.PackageID = pid AND pf.IsActive = 1 AND f.IsActive = 1 ORDER BY f.OrderNo, f.ID;
    -- T9 availability: a fixed departure date (FixedDate 'YYYY-MM-DD,...') from today on
    SELECT IF(EXISTS (SELECT 1 FROM Package p, JSON_TABLE(CONCAT('["', REPLACE(REPLACE(REPLACE(COALESCE(p.FixedDate, ''), '"', ''), '\\', ''), ',', '","'), '"]'),
                      '$[*]' COLUMNS (d VARCHAR(100) PATH '$')) j
                      WHERE p.ID = pid AND p.IsFixedDate = 1 AND TRIM(j.d) REGEXP '^[0-9]{4}-[0-9]{2}-[0-9]{2}$' AND CAST(TRIM(j.d) AS DATE) >= CURDATE()),
              'Success', 'Fail') AS Result;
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
