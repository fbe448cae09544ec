DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Web_PackageDetails(IN UserID VARCHAR(100), IN PackageID VARCHAR(100))
BEGIN
    -- The website's package page: 23 result sets, read by position (AdminPanel.WebPackageDetails); T0 is empty for an unknown or inactive package.
    -- Prices: OriginalRate = the admin's rate, DiscountedAmount = the package discount on it (rupees, or percent), Rate = OriginalRate - DiscountedAmount.
    -- The rate shown for each rate type is the one valid today, else the next to start; T0 shows the lowest of them.
    -- Available dates: the package's fixed departure dates (IsFixedDate = 1, FixedDate 'YYYY-MM-DD,...') from today on, priced by the rates whose period holds them.
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    DECLARE uid INT DEFAULT IF(UserID REGEXP '^[0-9]+$', CAST(UserID AS INT), 0);
    DECLARE did INT DEFAULT (SELECT p.DestinationID FROM Package p WHERE p.ID = pid);
    DECLARE best INT;
    CALL sp_PackagePage_Prepare(pid, best);
    DROP TEMPORARY TABLE IF EXISTS tmp_date;
    CREATE TEMPORARY TABLE tmp_date AS
    SELECT DISTINCT CAST(TRIM(j.d) AS DATE) AS d
    FROM Package p, JSON_TABLE(CONCAT('["', REPLACE(REPLACE(REPLACE(COALESCE(p.FixedDate, ''), '"', ''), '\\', ''), ',', '","'), '"]'), '$[*]' COLUMNS (d VARCHAR(100) PATH '$')) j
    WHERE p.ID = pid AND p.IsFixedDate = 1 AND TRIM(j.d) REGEXP '^[0-9]{4}-[0-9]{2}-[0-9]{2}$';
    DELETE FROM tmp_date WHERE d IS NULL OR d < CURDATE();

    -- T0 the package
    SELECT 'Success' AS Result, 'Package details.' AS Reason, p.ID, p.PackageName, p.Day, p.Night, p.Description,
        IF(EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = uid AND w.PackageID = p.ID AND w.IsPackage = 1), 1, 0) AS wishlist,
        CAST(ROUND(COALESCE(r.Rate, 0) - COALESCE(x.disc, 0)) AS SIGNED) AS Rate, CAST(ROUND(COALESCE(r.Rate, 0)) AS SIGNED) AS OriginalRate,
        CAST(ROUND(COALESCE(r.Childrate_bed, 0)) AS SIGNED) AS Childrate_bed, CAST(ROUND(COALESCE(r.ChildRate, 0)) AS SIGNED) AS ChildRate,
        CAST(ROUND(COALESCE(r.Infant, 0)) AS SIGNED) AS Infant, CAST(ROUND(COALESCE(x.disc, 0)) AS SIGNED) AS DiscountedAmount, p.IsRupees,
        COALESCE(r.PersonType, 0) AS PersonType,
        COALESCE((SELECT ROUND(AVG(v.Rating), 1) FROM Review v WHERE v.PackageID = p.ID AND v.IsActive = 1 AND v.IsTestimonial = 0), 0) AS Review,
        d.BestTimeToVisit, COALESCE(p.DestinationID, 0) AS DestinationID, d.DestinationName, d.TourTypeID, COALESCE(p.ItineraryDocument, '') AS ItineraryDocument,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = p.ID AND pi.IsActive = 1
                  ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
                 (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        p.IsGroupPackage, COALESCE(c.CurrencyImage, '') AS CurrencyImage
    FROM Package p
    LEFT JOIN Destination d ON d.ID = p.DestinationID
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
    SELECT t.Day, h.ID, h.Name, h.Star AS star, h.Address, h.Website, h.Description,
        (SELECT hi.Image FROM HotelImage hi WHERE hi.HotelID = h.ID AND hi.IsActive = 1 ORDER BY hi.IsMain DESC, hi.ID LIMIT 1) AS Image
    FROM tmp_hotel t JOIN Hotel h ON h.ID = t.HotelID WHERE h.IsActive = 1 ORDER BY t.Day IS NULL, t.Day, h.Name;
    CALL sp_PackagePage_Content(pid, did);
    -- T9 availability (not read by this caller)
    SELECT IF(EXISTS (SELECT 1 FROM tmp_date), 'Success', 'Fail') AS Result;
    CALL sp_PackagePage_Support(pid, did);
    -- T12 facilities of the hotels of T3
    SELECT DISTINCT f.ID AS FacilityID, f.Name AS FacilityName, hf.HotelID, f.Image AS FacilityImage
    FROM HotelFacility hf JOIN Facility f ON f.ID = hf.FacilityID
    WHERE hf.IsActive = 1 AND f.IsActive = 1 AND hf.HotelID IN (SELECT t.HotelID FROM tmp_hotel t) ORDER BY hf.HotelID, f.Name;
    -- T13 banner
    SELECT COALESCE((SELECT b.BannerImage FROM Banner b
        WHERE b.IsActive = 1 AND ((b.IsPackage = 1 AND b.BannerID = pid) OR b.BannerKey = 'PackageDetails')
          AND (b.FromDate IS NULL OR b.FromDate <= CURDATE()) AND (b.ToDate IS NULL OR b.ToDate >= CURDATE())
        ORDER BY (b.IsPackage = 1 AND b.BannerID = pid) DESC, b.ID DESC LIMIT 1), '') AS Image;
    -- T14 rate types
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
    -- T15 months, T16 days, T17 availability, T18 prices per day
    SELECT DATE_FORMAT(t.d, '%Y-%m') AS Keyvalue, DATE_FORMAT(MIN(t.d), '%M %Y') AS KeyvalueNew FROM tmp_date t GROUP BY DATE_FORMAT(t.d, '%Y-%m') ORDER BY Keyvalue;
    SELECT 'Success' AS Result, DATE_FORMAT(t.d, '%Y-%m') AS Keyvalue, DATE_FORMAT(t.d, '%e') AS Day, DATE_FORMAT(t.d, '%Y-%m-%d') AS DAYMONTHYEAR FROM tmp_date t ORDER BY t.d;
    SELECT IF(EXISTS (SELECT 1 FROM tmp_date), 'Success', 'Fail') AS Result;
    SELECT DATE_FORMAT(t.d, '%Y-%m-%d') AS DAYMONTHYEAR, CAST(ROUND(r.Rate - x.disc) AS SIGNED) AS Rate, CAST(ROUND(r.Rate) AS SIGNED) AS OriginalRate,
        CAST(ROUND(r.Infant) AS SIGNED) AS Infant, CAST(ROUND(r.ChildRate) AS SIGNED) AS ChildRate, CAST(ROUND(r.Childrate_bed) AS SIGNED) AS Childrate_bed,
        CAST(ROUND(x.disc) AS SIGNED) AS DiscountedAmount, p.IsRupees, COALESCE(r.PersonType, 0) AS PersonType, COALESCE(c.CurrencyImage, '') AS CurrencyImage,
        r.RateDescription, CAST(ROUND(r.ThreeSharingRate) AS SIGNED) AS ThreeSharingRate, r.ThreeSharingRateDescription,
        CAST(ROUND(r.FourSharingRate) AS SIGNED) AS FourSharingRate, r.FourSharingRateDescription, r.PackageRateTypeID, r.PackageRateTypeDescription,
        rt.RateTypeName AS PackageRateTypeName
    FROM tmp_date t JOIN PackageRate r ON r.PackageID = pid AND r.IsActive = 1 AND t.d BETWEEN COALESCE(r.FromDate, t.d) AND COALESCE(r.ToDate, t.d)
    JOIN Package p ON p.ID = r.PackageID
    JOIN (SELECT r2.ID, LEAST(r2.Rate, IF(p2.IsDiscount = 1, IF(p2.IsRupees = 1, p2.Discount, r2.Rate * p2.Discount / 100), 0)) AS disc
          FROM PackageRate r2 JOIN Package p2 ON p2.ID = r2.PackageID WHERE r2.PackageID = pid) x ON x.ID = r.ID
    LEFT JOIN PackageRateType rt ON rt.ID = r.PackageRateTypeID LEFT JOIN Currency c ON c.ID = r.CurrencyID
    ORDER BY t.d, r.PackageRateTypeID, r.Rate;
    -- T19 itinerary days, T20 day details, T21 day facilities, T22 day photos
    SELECT DISTINCT pi.Day AS iticount FROM PackageItinerary pi WHERE pi.PackageID = pid AND pi.IsActive = 1 ORDER BY pi.Day;
    SELECT pi.ID AS itineraryID, pi.Title, pi.Day, pi.Location, pi.CityID, c.CityName, pi.Description,
        (SELECT di.Image FROM ItineraryImage ii JOIN DestinationImage di ON di.ID = ii.ImageID WHERE ii.ItineraryID = pi.ID AND ii.IsActive = 1 ORDER BY ii.ID LIMIT 1) AS Image
    FROM PackageItinerary pi LEFT JOIN City c ON c.ID = pi.CityID WHERE pi.PackageID = pid AND pi.IsActive = 1 ORDER BY pi.Day, pi.ID;
    SELECT f.ID AS FacilityID, f.Name AS FacilityName, pi.Day, f.Image AS FacilityImage
    FROM ItineraryFacility itf JOIN PackageItinerary pi ON pi.ID = itf.ItineraryID JOIN Facility f ON f.ID = itf.FacilityID
    WHERE pi.PackageID = pid AND pi.IsActive = 1 AND itf.IsActive = 1 AND f.IsActive = 1 ORDER BY pi.Day, f.Name;
    SELECT ii.ID, di.Title, pi.Day, di.Image
    FROM ItineraryImage ii JOIN PackageItinerary pi ON pi.ID = ii.ItineraryID JOIN DestinationImage di ON di.ID = ii.ImageID
    WHERE ii.PackageID = pid AND ii.IsActive = 1 AND pi.IsActive = 1 ORDER BY pi.Day, ii.ID;
    DROP TEMPORARY TABLE IF EXISTS tmp_rate, tmp_date, tmp_hotel;
END //
DELIMITER ;
