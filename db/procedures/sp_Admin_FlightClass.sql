DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_FlightClass(IN OperationType VARCHAR(100), IN ID VARCHAR(100), IN Name VARCHAR(100), IN Image VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Flight class list.';
    DECLARE n INT DEFAULT 0;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM FlightClass f WHERE f.Name = Name AND (OperationType = 'insert' OR f.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'Flight class already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM FlightClass f WHERE f.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Flight class not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO FlightClass (Name, Image, IsActive) VALUES (Name, NULLIF(Image, ''), COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'Flight class saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE FlightClass f SET f.Name = COALESCE(NULLIF(Name, ''), f.Name), f.Image = COALESCE(NULLIF(Image, ''), f.Image), f.IsActive = COALESCE(NULLIF(IsActive, ''), f.IsActive) WHERE f.ID = ID;
        SET msg = 'Flight class updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Flight class deleted.';
    END IF;
    -- FlightClass reads Rows[0] without a count check: an empty answer is a Fail row
    SELECT COUNT(*) INTO n FROM FlightClass f WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR f.ID = ID;
    IF n = 0 THEN
        SELECT 'Fail' AS Result, 'No data found' AS Message;
        LEAVE proc;
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing or view with an ID gives that row
    SELECT 'Success' AS Result, msg AS Message, f.ID, f.Name, f.Image, f.IsActive FROM FlightClass f
    WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR f.ID = ID ORDER BY f.Name;
    IF OperationType = 'delete' THEN
        DELETE FROM FlightClass WHERE FlightClass.ID = ID;
    END IF;
END //
DELIMITER ;
