DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_DestinationDocument(IN ID INT, IN Document VARCHAR(5000), IN OperationType VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Destination document list.';
    IF OperationType IN ('insert', 'update', 'delete') THEN
        IF NOT EXISTS (SELECT 1 FROM Destination d WHERE d.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Destination not found.' AS Message;
            LEAVE proc;
        END IF;
        UPDATE Destination d SET d.DestinationDocument = IF(OperationType = 'delete', NULL, Document) WHERE d.ID = ID;
        SET msg = IF(OperationType = 'delete', 'Destination document deleted.', 'Destination document saved.');
    END IF;
    SELECT 'Success' AS Result, msg AS Message, d.ID, COALESCE(d.DestinationDocument, '') AS DestinationDocument
    FROM Destination d WHERE COALESCE(ID, 0) = 0 OR d.ID = ID ORDER BY d.DestinationName;
END //
DELIMITER ;
