DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_City(IN ID INT, IN StateID INT, IN Name VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive INT)
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'City list.';
    DECLARE n INT DEFAULT 0;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM City c WHERE c.CityName = Name AND c.StateID <=> StateID AND (OperationType = 'insert' OR c.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'City already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM City c WHERE c.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'City not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO City (StateID, CityName, IsActive) VALUES (StateID, Name, COALESCE(IsActive, 1));
        SET msg = 'City saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE City c SET c.StateID = COALESCE(NULLIF(StateID, 0), c.StateID), c.CityName = COALESCE(NULLIF(Name, ''), c.CityName),
            c.IsActive = COALESCE(IsActive, c.IsActive) WHERE c.ID = ID;
        SET msg = 'City updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'City deleted.';
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing is narrowed by a given ID and by a given state
    SELECT 'Success' AS Result, msg AS Message, c.ID, COALESCE(c.StateID, 0) AS StateID, c.CityName, c.IsActive FROM City c
    WHERE OperationType IN ('insert', 'update') OR ((IFNULL(ID, 0) = 0 OR c.ID = ID) AND (OperationType = 'delete' OR IFNULL(StateID, 0) = 0 OR c.StateID = StateID))
    ORDER BY c.CityName;
    IF OperationType = 'delete' THEN
        DELETE FROM City WHERE City.ID = ID;
    END IF;
END //
DELIMITER ;
