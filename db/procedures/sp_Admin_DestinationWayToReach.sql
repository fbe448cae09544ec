DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_DestinationWayToReach(IN ID INT, IN DestinationID INT, IN WayToReachID INT, IN Stations VARCHAR(100), IN Kilometer VARCHAR(100), IN Details VARCHAR(1000), IN Distance INT, IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Way to reach list.';
    DECLARE rid INT DEFAULT 0;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM DestinationWayToReach w WHERE w.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Way to reach not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO DestinationWayToReach (DestinationID, WayToReachID, Stations, Kilometer, Details, Distance, IsActive)
        VALUES (NULLIF(DestinationID, 0), NULLIF(WayToReachID, 0), Stations, Kilometer, Details, COALESCE(Distance, 0), COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Way to reach saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE DestinationWayToReach w SET w.DestinationID = NULLIF(DestinationID, 0), w.WayToReachID = NULLIF(WayToReachID, 0), w.Stations = Stations,
            w.Kilometer = Kilometer, w.Details = Details, w.Distance = COALESCE(Distance, 0), w.IsActive = COALESCE(NULLIF(IsActive, ''), w.IsActive)
        WHERE w.ID = ID;
        SET msg = 'Way to reach updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Way to reach deleted.';
    END IF;
    SELECT 'Success' AS Result, msg AS Message, rid AS AutoID, w.ID, w.WayToReachID AS WaytoReachID, r.Name AS WaytoReachName,
        w.Stations, w.Kilometer, w.Details, w.Distance, CONCAT(w.Distance, ' km') AS DistanceName,
        COALESCE(w.DestinationID, 0) AS DestinationID, d.DestinationName, w.IsActive
    FROM DestinationWayToReach w
    LEFT JOIN WayToReach r ON r.ID = w.WayToReachID
    LEFT JOIN Destination d ON d.ID = w.DestinationID
    WHERE (rid > 0 AND w.ID = rid) OR (rid = 0 AND (COALESCE(DestinationID, 0) = 0 OR w.DestinationID = DestinationID))
    ORDER BY d.DestinationName, w.Distance, w.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM DestinationWayToReach WHERE DestinationWayToReach.ID = ID;
    END IF;
END //
DELIMITER ;
