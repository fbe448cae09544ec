DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_GetHotel(IN Opretion VARCHAR(100), IN DestinationID VARCHAR(100), IN HotelID VARCHAR(100), IN PackageID VARCHAR(100))
BEGIN
    -- Opretion 'GetHotelList' (hotels of a destination: its own, those listed on the destination, those of its packages), 'HotelDetails' (T0 the hotel,
    -- T1 its facilities, T2 its pictures), 'GetHotelPhoto' (its pictures), 'GetPackageHotelList' (hotels of a package, as sp_App_PackageDetails T3).
    -- Image is the hotel's main picture. An unknown id gives an empty T0.
    DECLARE did INT DEFAULT IF(DestinationID REGEXP '^[0-9]+$', CAST(DestinationID AS INT), 0);
    DECLARE hid INT DEFAULT IF(HotelID REGEXP '^[0-9]+$', CAST(HotelID AS INT), 0);
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    IF Opretion = 'GetHotelList' THEN
        SELECT 'Success' AS Result, 'Hotel list.' AS Reason, did AS DestinationID, h.Name, h.ID AS HotelID, h.Star, h.Website,
            (SELECT hi.Image FROM HotelImage hi WHERE hi.HotelID = h.ID AND hi.IsActive = 1 ORDER BY hi.IsMain DESC, hi.ID LIMIT 1) AS Image
        FROM Hotel h
        WHERE h.IsActive = 1 AND did > 0 AND (h.DestinationID = did
            OR EXISTS (SELECT 1 FROM Destination d WHERE d.ID = did AND FIND_IN_SET(h.ID, REPLACE(COALESCE(d.HotelID, ''), ' ', '')) > 0)
            OR EXISTS (SELECT 1 FROM Package p WHERE p.ID = h.PackageID AND p.DestinationID = did))
        ORDER BY h.Name, h.ID;
    ELSEIF Opretion = 'HotelDetails' THEN
        SELECT 'Success' AS Result, 'Hotel details.' AS Reason, h.ID, h.Name, h.Address, h.Star, h.Description,
            (SELECT GROUP_CONCAT(hf.FacilityID ORDER BY hf.FacilityID) FROM HotelFacility hf WHERE hf.HotelID = h.ID AND hf.IsActive = 1) AS FacilityID,
            (SELECT hi.Image FROM HotelImage hi WHERE hi.HotelID = h.ID AND hi.IsActive = 1 ORDER BY hi.IsMain DESC, hi.ID LIMIT 1) AS Image
        FROM Hotel h WHERE h.ID = hid AND h.IsActive = 1;
        SELECT f.ID AS FacilityID, f.Name AS FacilityName, f.Image AS FacilityImage FROM HotelFacility hf JOIN Facility f ON f.ID = hf.FacilityID
        WHERE hf.HotelID = hid AND hf.IsActive = 1 AND f.IsActive = 1 ORDER BY f.Name;
        SELECT hi.ID, hi.Title, hi.Image FROM HotelImage hi WHERE hi.HotelID = hid AND hi.IsActive = 1 ORDER BY hi.IsMain DESC, hi.ID;
    ELSEIF Opretion = 'GetHotelPhoto' THEN
        SELECT 'Success' AS Result, 'Hotel photos.' AS Reason, hi.ID, hi.Title, hi.Image
        FROM HotelImage hi JOIN Hotel h ON h.ID = hi.HotelID WHERE hi.HotelID = hid AND hi.IsActive = 1 AND h.IsActive = 1 ORDER BY hi.IsMain DESC, hi.ID;
    ELSEIF Opretion = 'GetPackageHotelList' THEN
        SELECT 'Success' AS Result, 'Package hotels.' AS Reason, t.Day, h.ID, h.Name, h.Star AS star, h.Address,
            (SELECT hi.Image FROM HotelImage hi WHERE hi.HotelID = h.ID AND hi.IsActive = 1 ORDER BY hi.IsMain DESC, hi.ID LIMIT 1) AS Image
        FROM (SELECT pi.Day, pi.HotelID FROM PackageItinerary pi WHERE pi.PackageID = pid AND pi.IsActive = 1 AND pi.HotelID IS NOT NULL
              UNION ALL
              SELECT NULL, x.ID FROM Hotel x WHERE x.PackageID = pid AND NOT EXISTS (SELECT 1 FROM PackageItinerary y WHERE y.PackageID = pid AND y.HotelID = x.ID)) t
        JOIN Hotel h ON h.ID = t.HotelID
        WHERE h.IsActive = 1 AND EXISTS (SELECT 1 FROM Package p WHERE p.ID = pid AND p.IsActive = 1)
        ORDER BY t.Day IS NULL, t.Day, h.Name;
    END IF;
END //
DELIMITER ;
