DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_DestinationInclusion(IN ID INT, IN DestinationID INT, IN Type INT, IN Name VARCHAR(500), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    -- Type 1 = inclusion, 2 = exclusion
    DECLARE msg VARCHAR(100) DEFAULT 'Inclusion list.';
    DECLARE rid INT DEFAULT 0;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        IF EXISTS (SELECT 1 FROM DestinationInclusion i WHERE i.Name = Name AND i.Type = COALESCE(Type, 1) AND i.DestinationID <=> NULLIF(DestinationID, 0)
                   AND (OperationType = 'insert' OR i.ID <> ID)) THEN
            SELECT 'Fail' AS Result, 'Inclusion already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM DestinationInclusion i WHERE i.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Inclusion not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO DestinationInclusion (DestinationID, Type, Name, IsActive)
        VALUES (NULLIF(DestinationID, 0), COALESCE(Type, 1), Name, COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Inclusion saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE DestinationInclusion i SET i.DestinationID = NULLIF(DestinationID, 0), i.Type = COALESCE(Type, i.Type), i.Name = Name,
            i.IsActive = COALESCE(NULLIF(IsActive, ''), i.IsActive)
        WHERE i.ID = ID;
        SET msg = 'Inclusion updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Inclusion deleted.';
    END IF;
    SELECT 'Success' AS Result, msg AS Message, rid AS AutoID, i.ID, i.Type,
        CASE i.Type WHEN 1 THEN 'Inclusion' WHEN 2 THEN 'Exclusion' ELSE '' END AS TypeName,
        i.Name, COALESCE(i.DestinationID, 0) AS DestinationID, d.DestinationName, i.IsActive
    FROM DestinationInclusion i LEFT JOIN Destination d ON d.ID = i.DestinationID
    WHERE (rid > 0 AND i.ID = rid) OR (rid = 0 AND (COALESCE(DestinationID, 0) = 0 OR i.DestinationID = DestinationID))
    ORDER BY i.Type, i.Name;
    IF OperationType = 'delete' THEN
        DELETE FROM DestinationInclusion WHERE DestinationInclusion.ID = ID;
    END IF;
END //
DELIMITER ;
