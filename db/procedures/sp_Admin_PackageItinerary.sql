DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_PackageItinerary(IN Operation VARCHAR(100), IN PackageID VARCHAR(100), IN jsonkey LONGTEXT, IN OprationType VARCHAR(200))
proc: BEGIN
    -- OprationType 'Listing' lists the package's days; 'delete' removes the days given; anything else saves the days given (one per Day, updated in place).
    -- jsonkey: [{"Day":1,"Title":"..","Location":"..","CityID":3,"HotelID":7,"FacilityID":"1,2","Description":".."}, ...]
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    DECLARE js LONGTEXT DEFAULT IF(COALESCE(jsonkey, '') = '', '[]', jsonkey);
    DECLARE msg VARCHAR(100) DEFAULT 'Itinerary list.';
    IF NOT EXISTS (SELECT 1 FROM Package p WHERE p.ID = pid) THEN
        SELECT 'Fail' AS Result, 'Package not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OprationType <> 'Listing' AND NOT JSON_VALID(js) THEN
        SELECT 'Fail' AS Result, 'Itinerary data is not valid.' AS Message;
        LEAVE proc;
    END IF;
    DROP TEMPORARY TABLE IF EXISTS tmp_itinerary;
    CREATE TEMPORARY TABLE tmp_itinerary AS
    SELECT CAST(j.jDay AS INT) AS Day, j.jTitle AS Title, j.jLocation AS Location, j.jDescription AS Description,
        IF(j.jCity REGEXP '^[0-9]+$', CAST(j.jCity AS INT), NULL) AS CityID, IF(j.jHotel REGEXP '^[0-9]+$', CAST(j.jHotel AS INT), NULL) AS HotelID,
        REPLACE(COALESCE(j.jFacility, ''), ' ', '') AS FacilityID
    FROM JSON_TABLE(IF(OprationType = 'Listing', '[]', js), '$[*]' COLUMNS (jDay VARCHAR(20) PATH '$.Day', jTitle VARCHAR(500) PATH '$.Title',
        jLocation VARCHAR(500) PATH '$.Location', jCity VARCHAR(20) PATH '$.CityID', jHotel VARCHAR(20) PATH '$.HotelID',
        jFacility VARCHAR(1000) PATH '$.FacilityID', jDescription TEXT PATH '$.Description')) j
    WHERE j.jDay REGEXP '^[0-9]+$';
    IF OprationType = 'delete' THEN
        SELECT 'Success' AS Result, 'Itinerary deleted.' AS Message, pi.ID, pi.PackageID,
            (SELECT GROUP_CONCAT(f.FacilityID ORDER BY f.FacilityID) FROM ItineraryFacility f WHERE f.ItineraryID = pi.ID) AS FacilityID,
            pi.Location, pi.Title, pi.CityID, pi.Day, pi.Description, pi.HotelID
        FROM PackageItinerary pi JOIN tmp_itinerary t ON t.Day = pi.Day WHERE pi.PackageID = pid ORDER BY pi.Day;
        DELETE f FROM ItineraryFacility f JOIN PackageItinerary pi ON pi.ID = f.ItineraryID JOIN tmp_itinerary t ON t.Day = pi.Day WHERE pi.PackageID = pid;
        DELETE ii FROM ItineraryImage ii JOIN PackageItinerary pi ON pi.ID = ii.ItineraryID JOIN tmp_itinerary t ON t.Day = pi.Day WHERE pi.PackageID = pid;
        DELETE pi FROM PackageItinerary pi JOIN tmp_itinerary t ON t.Day = pi.Day WHERE pi.PackageID = pid;
        DROP TEMPORARY TABLE tmp_itinerary;
        LEAVE proc;
    END IF;
    IF OprationType <> 'Listing' THEN
        UPDATE PackageItinerary pi JOIN tmp_itinerary t ON t.Day = pi.Day
        SET pi.Title = t.Title, pi.Location = t.Location, pi.CityID = t.CityID, pi.HotelID = t.HotelID, pi.Description = t.Description
        WHERE pi.PackageID = pid;
        INSERT INTO PackageItinerary (PackageID, Day, Title, Location, CityID, HotelID, Description)
        SELECT pid, t.Day, t.Title, t.Location, t.CityID, t.HotelID, t.Description FROM tmp_itinerary t
        WHERE NOT EXISTS (SELECT 1 FROM PackageItinerary pi WHERE pi.PackageID = pid AND pi.Day = t.Day);
        DELETE f FROM ItineraryFacility f JOIN PackageItinerary pi ON pi.ID = f.ItineraryID JOIN tmp_itinerary t ON t.Day = pi.Day WHERE pi.PackageID = pid;
        INSERT INTO ItineraryFacility (ItineraryID, FacilityID)
        SELECT pi.ID, fa.ID FROM tmp_itinerary t JOIN PackageItinerary pi ON pi.PackageID = pid AND pi.Day = t.Day
        JOIN Facility fa ON FIND_IN_SET(fa.ID, t.FacilityID) > 0;
        SET msg = 'Itinerary saved.';
    END IF;
    DROP TEMPORARY TABLE tmp_itinerary;
    SELECT 'Success' AS Result, msg AS Message, pi.ID, pi.PackageID,
        (SELECT GROUP_CONCAT(f.FacilityID ORDER BY f.FacilityID) FROM ItineraryFacility f WHERE f.ItineraryID = pi.ID AND f.IsActive = 1) AS FacilityID,
        pi.Location, pi.Title, pi.CityID, pi.Day, pi.Description, pi.HotelID
    FROM PackageItinerary pi WHERE pi.PackageID = pid ORDER BY pi.Day;
END //
DELIMITER ;
