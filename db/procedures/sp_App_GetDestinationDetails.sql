DELIMITER //
-- The destination page: 7 result sets, read by position; T0 is empty for an unknown or inactive destination.
-- Its price is its cheapest package's (PackagePrice); its reviews are those of the destination and of its packages.
CREATE OR REPLACE PROCEDURE sp_App_GetDestinationDetails(IN UserID VARCHAR(100), IN DestinationID VARCHAR(100))
BEGIN
    DECLARE uid INT DEFAULT IF(UserID REGEXP '^[0-9]+$', CAST(UserID AS INT), 0);
    DECLARE did INT DEFAULT IF(DestinationID REGEXP '^[0-9]+$', CAST(DestinationID AS INT), 0);
    -- T0 the destination
    SELECT 'Success' AS Result, 'Destination details.' AS Reason, d.ID, d.DestinationName, d.BestTimeToVisit,
        COALESCE((SELECT ROUND(AVG(v.Rating), 1) FROM Review v WHERE v.IsActive = 1 AND v.IsTestimonial = 0
                  AND (v.DestinationID = d.ID OR v.PackageID IN (SELECT p.ID FROM Package p WHERE p.DestinationID = d.ID))), 0) AS Review,
        COALESCE(pp.Rate, 0) AS Rate, COALESCE(pp.OriginalRate, 0) AS OriginalRate, COALESCE(pp.Childrate_bed, 0) AS Childrate_bed,
        COALESCE(pp.ChildRate, 0) AS ChildRate, COALESCE(pp.Infant, 0) AS Infant, COALESCE(pp.DiscountedAmount, 0) AS DiscountedAmount,
        COALESCE(pp.IsRupees, 0) AS IsRupees, COALESCE(pp.PersonType, 0) AS PersonType, COALESCE(d.DestinationDocument, '') AS DestinationDocument,
        (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = d.ID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1) AS image,
        IF(EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = uid AND w.PackageID = d.ID AND w.IsPackage = 0), 1, 0) AS wishlist,
        COALESCE(pp.CurrencyImage, '') AS CurrencyImage
    FROM Destination d LEFT JOIN PackagePrice pp ON pp.DestinationID = d.ID AND pp.DestRank = 1
    WHERE d.ID = did AND d.IsActive = 1;
    -- T1 photos
    SELECT di.ID AS ImageID, di.DestinationID, di.Image, di.Title, di.IsMain FROM DestinationImage di
    WHERE di.DestinationID = did AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID;
    -- T2 packages
    SELECT p.ID, p.PackageName, p.DestinationID, p.Day, p.Night, pp.Rate, pp.OriginalRate, pp.Childrate_bed, pp.ChildRate, pp.Infant,
        pp.DiscountedAmount, pp.IsRupees, pp.PersonType,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = p.ID AND pi.IsActive = 1
                  ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
                 (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        IF(EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = uid AND w.PackageID = p.ID AND w.IsPackage = 1), 1, 0) AS wishlist,
        p.IsGroupPackage, pp.CurrencyImage
    FROM Package p JOIN PackagePrice pp ON pp.PackageID = p.ID
    WHERE p.DestinationID = did AND p.IsActive = 1 ORDER BY pp.Rate, p.PackageName;
    -- T3 hotels: of the destination, listed on it (Destination.HotelID), or of its packages
    SELECT did AS DestinationID, h.ID AS HotelID, COALESCE(c.CityName, h.Address, '') AS Location, h.Name, h.Star, h.Website,
        (SELECT hi.Image FROM HotelImage hi WHERE hi.HotelID = h.ID AND hi.IsActive = 1 ORDER BY hi.IsMain DESC, hi.ID LIMIT 1) AS Image
    FROM Hotel h LEFT JOIN City c ON c.ID = h.CityID
    WHERE h.IsActive = 1 AND (h.DestinationID = did
        OR FIND_IN_SET(h.ID, (SELECT REPLACE(COALESCE(d.HotelID, ''), ' ', '') FROM Destination d WHERE d.ID = did)) > 0
        OR h.PackageID IN (SELECT p.ID FROM Package p WHERE p.DestinationID = did))
    ORDER BY h.Star DESC, h.Name;
    -- T4 attractions
    SELECT a.Image, a.ID, a.DestinationID, a.AttractionTypeID, t.Name AS TypeName, a.Name, c.CityName
    FROM Attraction a LEFT JOIN AttractionType t ON t.ID = a.AttractionTypeID LEFT JOIN City c ON c.ID = a.CityID
    WHERE a.DestinationID = did AND a.IsActive = 1 ORDER BY a.Name;
    -- T5 reviews
    SELECT v.ID AS ReviewID, v.UserID, v.ReviewTitle, v.Description, v.Rating, u.UserName, u.CityName AS Location, u.ProfileImage AS ProfilePic,
        DATE_FORMAT(v.CreatedDate, '%Y-%m-%d') AS Date
    FROM Review v LEFT JOIN Users u ON u.ID = v.UserID
    WHERE v.IsActive = 1 AND v.IsTestimonial = 0 AND (v.DestinationID = did OR v.PackageID IN (SELECT p.ID FROM Package p WHERE p.DestinationID = did))
    ORDER BY v.CreatedDate DESC, v.ID DESC;
    -- T6 ways to reach
    SELECT w.ID, w.WayToReachID AS WaytoReachID, w.Stations, w.Kilometer, r.Name, r.Image
    FROM DestinationWayToReach w LEFT JOIN WayToReach r ON r.ID = w.WayToReachID
    WHERE w.DestinationID = did AND w.IsActive = 1 ORDER BY w.Distance, w.ID;
END //
DELIMITER ;
