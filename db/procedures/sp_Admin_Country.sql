DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_Country(IN ID INT, IN ShortName VARCHAR(100), IN Name VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Country list.';
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        IF EXISTS (SELECT 1 FROM Country c WHERE c.CountryName = Name AND (OperationType = 'insert' OR c.ID <> ID)) THEN
            SELECT 'Fail' AS Result, 'Country already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM Country c WHERE c.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Country not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO Country (ShortName, CountryName, IsActive) VALUES (ShortName, Name, COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'Country saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE Country c SET c.ShortName = ShortName, c.CountryName = Name, c.IsActive = COALESCE(NULLIF(IsActive, ''), c.IsActive) WHERE c.ID = ID;
        SET msg = 'Country updated.';
    ELSEIF OperationType = 'delete' THEN
        DELETE FROM Country WHERE Country.ID = ID;
        SET msg = 'Country deleted.';
    END IF;
    SELECT 'Success' AS Result, msg AS Message, c.ID, c.ShortName, c.CountryName, c.IsActive FROM Country c ORDER BY c.CountryName;
END //
DELIMITER ;
