DELIMITER //
-- Opretion 'AttractionName': the attraction types found at the destination; 'AttractionImage': the pictures of one attraction (ID = the attraction,
-- which the caller reads as AttractionID); 'AttractionList': the attractions of the destination, of one type when TypeID is given.
-- IsPackage = 1: DestinationID is a package ID, whose destination is meant.
CREATE OR REPLACE PROCEDURE sp_App_GetAttraction(IN Opretion VARCHAR(100), IN DestinationID VARCHAR(100), IN IsPackage VARCHAR(100), IN AttractionID VARCHAR(100), IN TypeID VARCHAR(100))
BEGIN
    DECLARE id INT DEFAULT IF(DestinationID REGEXP '^[0-9]+$', CAST(DestinationID AS INT), 0);
    DECLARE did INT DEFAULT IF(IsPackage = '1', (SELECT p.DestinationID FROM Package p WHERE p.ID = id), id);
    DECLARE tid INT DEFAULT IF(TypeID REGEXP '^[0-9]+$', CAST(TypeID AS INT), 0);
    IF Opretion = 'AttractionName' THEN
        SELECT DISTINCT 'Success' AS Result, 'Attraction type list.' AS Reason, t.ID AS AttractionTypeID, t.Name
        FROM Attraction a JOIN AttractionType t ON t.ID = a.AttractionTypeID
        WHERE a.DestinationID = did AND a.IsActive = 1 AND t.IsActive = 1 ORDER BY t.Name;
    ELSEIF Opretion = 'AttractionImage' THEN
        SELECT 'Success' AS Result, 'Attraction image list.' AS Reason, i.AttractionID AS ID, i.Image, i.Title
        FROM AttractionImage i JOIN Attraction a ON a.ID = i.AttractionID
        WHERE i.AttractionID = IF(AttractionID REGEXP '^[0-9]+$', CAST(AttractionID AS INT), 0) AND i.IsActive = 1 AND a.IsActive = 1 ORDER BY i.ID;
    ELSEIF Opretion = 'AttractionList' THEN
        SELECT 'Success' AS Result, 'Attraction list.' AS Reason, a.ID AS AttractionID, a.DestinationID, a.AttractionTypeID, t.Name AS TypeName, a.Name,
            c.CityName, a.Image
        FROM Attraction a LEFT JOIN AttractionType t ON t.ID = a.AttractionTypeID LEFT JOIN City c ON c.ID = a.CityID
        WHERE a.DestinationID = did AND a.IsActive = 1 AND (tid = 0 OR a.AttractionTypeID = tid) ORDER BY a.Name;
    END IF;
END //
DELIMITER ;
