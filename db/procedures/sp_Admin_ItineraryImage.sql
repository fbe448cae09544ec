DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_ItineraryImage(IN OprationType VARCHAR(100), IN PackageID VARCHAR(100), IN jsonkey LONGTEXT)
proc: BEGIN
    -- OprationType 'Listing' lists the package's itinerary pictures; 'delete' removes the ones given (by ID, or by ItineraryID + ImageID);
    -- anything else saves the ones given (one per ItineraryID + ImageID, tags updated in place).
    -- jsonkey: [{"ItineraryID":4,"ImageID":9,"AltTag":"..","TitleTag":".."}, ...]; ItineraryID is a PackageItinerary day of the package, ImageID a DestinationImage
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    DECLARE js LONGTEXT DEFAULT IF(COALESCE(jsonkey, '') = '', '[]', jsonkey);
    DECLARE msg VARCHAR(100) DEFAULT 'Itinerary image list.';
    IF NOT EXISTS (SELECT 1 FROM Package p WHERE p.ID = pid) THEN
        SELECT 'Fail' AS Result, 'Package not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OprationType <> 'Listing' AND NOT JSON_VALID(js) THEN
        SELECT 'Fail' AS Result, 'Itinerary image data is not valid.' AS Message;
        LEAVE proc;
    END IF;
    DROP TEMPORARY TABLE IF EXISTS tmp_itineraryimage;
    CREATE TEMPORARY TABLE tmp_itineraryimage AS
    SELECT IF(j.jID REGEXP '^[0-9]+$', CAST(j.jID AS INT), 0) AS ID, IF(j.jItinerary REGEXP '^[0-9]+$', CAST(j.jItinerary AS INT), 0) AS ItineraryID,
        IF(j.jImage REGEXP '^[0-9]+$', CAST(j.jImage AS INT), 0) AS ImageID, j.jAlt AS AltTag, j.jTitle AS TitleTag
    FROM JSON_TABLE(IF(OprationType = 'Listing', '[]', js), '$[*]' COLUMNS (jID VARCHAR(20) PATH '$.ID', jItinerary VARCHAR(20) PATH '$.ItineraryID',
        jImage VARCHAR(20) PATH '$.ImageID', jAlt VARCHAR(1000) PATH '$.AltTag', jTitle VARCHAR(1000) PATH '$.TitleTag')) j;
    IF OprationType = 'delete' THEN
        SELECT 'Success' AS Result, 'Itinerary image deleted.' AS Message, ii.ID, ii.ImageID, ii.ItineraryID, ii.PackageID, ii.AltTag, ii.TitleTag, di.Image
        FROM ItineraryImage ii LEFT JOIN DestinationImage di ON di.ID = ii.ImageID
        WHERE ii.PackageID = pid AND EXISTS (SELECT 1 FROM tmp_itineraryimage t WHERE t.ID = ii.ID OR (t.ItineraryID = ii.ItineraryID AND t.ImageID = ii.ImageID))
        ORDER BY ii.ItineraryID, ii.ID;
        DELETE ii FROM ItineraryImage ii
        WHERE ii.PackageID = pid AND EXISTS (SELECT 1 FROM tmp_itineraryimage t WHERE t.ID = ii.ID OR (t.ItineraryID = ii.ItineraryID AND t.ImageID = ii.ImageID));
        DROP TEMPORARY TABLE tmp_itineraryimage;
        LEAVE proc;
    END IF;
    IF OprationType <> 'Listing' THEN
        UPDATE ItineraryImage ii JOIN tmp_itineraryimage t ON t.ItineraryID = ii.ItineraryID AND t.ImageID = ii.ImageID
        SET ii.AltTag = t.AltTag, ii.TitleTag = t.TitleTag WHERE ii.PackageID = pid;
        INSERT INTO ItineraryImage (PackageID, ItineraryID, ImageID, AltTag, TitleTag)
        SELECT pid, t.ItineraryID, t.ImageID, t.AltTag, t.TitleTag FROM tmp_itineraryimage t
        JOIN PackageItinerary pi ON pi.ID = t.ItineraryID AND pi.PackageID = pid JOIN DestinationImage di ON di.ID = t.ImageID
        WHERE NOT EXISTS (SELECT 1 FROM ItineraryImage x WHERE x.PackageID = pid AND x.ItineraryID = t.ItineraryID AND x.ImageID = t.ImageID);
        SET msg = 'Itinerary image saved.';
    END IF;
    DROP TEMPORARY TABLE tmp_itineraryimage;
    SELECT 'Success' AS Result, msg AS Message, ii.ID, ii.ImageID, ii.ItineraryID, ii.PackageID, ii.AltTag, ii.TitleTag, di.Image
    FROM ItineraryImage ii LEFT JOIN DestinationImage di ON di.ID = ii.ImageID
    WHERE ii.PackageID = pid ORDER BY ii.ItineraryID, ii.ID;
END //
DELIMITER ;
