DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_DestinationImageUpload(IN ID INT, IN DestinationID VARCHAR(100), IN ImageTitle VARCHAR(100), IN ImageName VARCHAR(100), IN IsMain VARCHAR(100), IN OperationType VARCHAR(100))
proc: BEGIN
    -- ImageName: the file just saved under Uploads/Destination; IsMain 1 makes it the destination's main picture
    DECLARE msg VARCHAR(100) DEFAULT 'Destination image list.';
    DECLARE rid INT DEFAULT 0;
    DECLARE did INT DEFAULT IF(DestinationID REGEXP '^[0-9]+$', CAST(DestinationID AS INT), 0);
    DECLARE main INT DEFAULT IF(IsMain = '1', 1, 0);
    IF OperationType = 'insert' AND NOT EXISTS (SELECT 1 FROM Destination d WHERE d.ID = did) THEN
        SELECT 'Fail' AS Result, 'Destination not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM DestinationImage i WHERE i.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Destination image not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO DestinationImage (DestinationID, Title, Image, IsMain) VALUES (did, ImageTitle, ImageName, main);
        SET rid = LAST_INSERT_ID(), msg = 'Destination image saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE DestinationImage i SET i.Title = ImageTitle, i.Image = COALESCE(NULLIF(ImageName, ''), i.Image), i.IsMain = main WHERE i.ID = ID;
        SET msg = 'Destination image updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Destination image deleted.';
    END IF;
    IF main = 1 AND (OperationType = 'insert' OR OperationType = 'update') THEN
        UPDATE DestinationImage i JOIN DestinationImage m ON m.ID = rid SET i.IsMain = 0 WHERE i.DestinationID = m.DestinationID AND i.ID <> rid;
    END IF;
    SELECT 'Success' AS Result, msg AS Message, i.ID, COALESCE(i.DestinationID, 0) AS DestinationID, i.Image, i.Title, i.IsMain
    FROM DestinationImage i
    WHERE (rid > 0 AND i.ID = rid) OR (rid = 0 AND (did = 0 OR i.DestinationID = did))
    ORDER BY i.DestinationID, i.IsMain DESC, i.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM DestinationImage WHERE DestinationImage.ID = ID;
    END IF;
END //
DELIMITER ;
