DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_GetwaytoReach(IN DestinationID VARCHAR(100))
BEGIN
    SELECT 'Success' AS Result, 'Way to reach list.' AS Reason, w.ID, w.WayToReachID AS WaytoReachID, w.Stations, w.Kilometer, r.Name, r.Image
    FROM DestinationWayToReach w LEFT JOIN WayToReach r ON r.ID = w.WayToReachID
    WHERE w.DestinationID = IF(DestinationID REGEXP '^[0-9]+$', CAST(DestinationID AS INT), 0) AND w.IsActive = 1 ORDER BY w.Distance, w.ID;
END //
DELIMITER ;
