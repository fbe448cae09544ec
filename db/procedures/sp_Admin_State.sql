DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_State(IN ID INT, IN CountryID INT, IN Name VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'State list.';
    DECLARE n INT DEFAULT 0;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM State s WHERE s.StateName = Name AND s.CountryID <=> CountryID AND (OperationType = 'insert' OR s.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'State already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM State s WHERE s.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'State not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO State (CountryID, StateName, IsActive) VALUES (CountryID, Name, COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'State saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE State s SET s.CountryID = COALESCE(NULLIF(CountryID, 0), s.CountryID), s.StateName = COALESCE(NULLIF(Name, ''), s.StateName),
            s.IsActive = COALESCE(NULLIF(IsActive, ''), s.IsActive) WHERE s.ID = ID;
        SET msg = 'State updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'State deleted.';
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing is narrowed by a given ID and by a given country
    SELECT 'Success' AS Result, msg AS Message, s.ID, COALESCE(s.CountryID, 0) AS CountryID, s.StateName, s.IsActive FROM State s
    WHERE OperationType IN ('insert', 'update') OR ((IFNULL(ID, 0) = 0 OR s.ID = ID) AND (OperationType = 'delete' OR IFNULL(CountryID, 0) = 0 OR s.CountryID = CountryID))
    ORDER BY s.StateName;
    IF OperationType = 'delete' THEN
        DELETE FROM State WHERE State.ID = ID;
    END IF;
END //
DELIMITER ;
