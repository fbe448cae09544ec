DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_PackageDocumentUpload(IN PackageID INT, IN ImageName VARCHAR(255))
proc: BEGIN
    -- ImageName: the itinerary document just saved under Uploads/Package; '' removes the package's document
    IF NOT EXISTS (SELECT 1 FROM Package p WHERE p.ID = PackageID) THEN
        SELECT 'Fail' AS Result, 'Package not found.' AS Message;
        LEAVE proc;
    END IF;
    UPDATE Package p SET p.ItineraryDocument = NULLIF(ImageName, '') WHERE p.ID = PackageID;
    SELECT 'Success' AS Result, IF(COALESCE(ImageName, '') = '', 'Package document deleted.', 'Package document saved.') AS Message,
        p.ID AS PackageID, COALESCE(p.ItineraryDocument, '') AS ItineraryDocument
    FROM Package p WHERE p.ID = PackageID;
END //
DELIMITER ;
