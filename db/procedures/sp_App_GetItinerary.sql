DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_GetItinerary(IN PackageID VARCHAR(100), IN Day VARCHAR(100))
BEGIN
    -- Day NULL: one row, iticount = the last itinerary day of the package (days are numbered 1..n; 0 for an unknown or inactive package).
    -- Day n: T0 the status row, T1 the day, T2 its facilities, T3 its pictures (ItineraryImage rows linking DestinationImage).
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    DECLARE dn INT DEFAULT IF(Day REGEXP '^[0-9]+$', CAST(Day AS INT), 0);
    IF Day IS NULL THEN
        SELECT COALESCE(MAX(pi.Day), 0) AS iticount, 'Success' AS Result, 'Itinerary list.' AS Reason
        FROM PackageItinerary pi JOIN Package p ON p.ID = pi.PackageID WHERE pi.PackageID = pid AND pi.IsActive = 1 AND p.IsActive = 1;
    ELSE
        SELECT 'Success' AS Result, 'Itinerary list.' AS Reason;
        SELECT pi.ID AS itineraryID, pi.Title, pi.Day, pi.Location, pi.CityID, c.CityName, pi.Description,
            (SELECT di.Image FROM ItineraryImage ii JOIN DestinationImage di ON di.ID = ii.ImageID WHERE ii.ItineraryID = pi.ID AND ii.IsActive = 1 ORDER BY ii.ID LIMIT 1) AS Image
        FROM PackageItinerary pi LEFT JOIN City c ON c.ID = pi.CityID WHERE pi.PackageID = pid AND pi.Day = dn AND pi.IsActive = 1 ORDER BY pi.ID;
        SELECT f.ID AS FacilityID, f.Name AS FacilityName, f.Image AS FacilityImage, pi.Day
        FROM ItineraryFacility itf JOIN PackageItinerary pi ON pi.ID = itf.ItineraryID JOIN Facility f ON f.ID = itf.FacilityID
        WHERE pi.PackageID = pid AND pi.Day = dn AND pi.IsActive = 1 AND itf.IsActive = 1 AND f.IsActive = 1 ORDER BY f.Name;
        SELECT ii.ID, di.Title, di.Image
        FROM ItineraryImage ii JOIN PackageItinerary pi ON pi.ID = ii.ItineraryID JOIN DestinationImage di ON di.ID = ii.ImageID
        WHERE pi.PackageID = pid AND pi.Day = dn AND ii.IsActive = 1 AND pi.IsActive = 1 ORDER BY ii.ID;
    END IF;
END //
DELIMITER ;
