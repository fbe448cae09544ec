DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_AttractionType(IN ID VARCHAR(100), IN Name VARCHAR(100), IN Description VARCHAR(100), IN Image VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Attraction type list.';
    DECLARE n INT DEFAULT 0;
    -- AttractionTypeImageUpload sends only ID, Image and its own OperationType: set the picture of that row
    IF Image IS NOT NULL AND Name IS NULL AND Description IS NULL AND IsActive IS NULL THEN
        SELECT COUNT(*) INTO n FROM AttractionType t WHERE t.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Attraction type not found.' AS Message;
            LEAVE proc;
        END IF;
        UPDATE AttractionType t SET t.Image = Image WHERE t.ID = ID;
        SELECT 'Success' AS Result, 'Image uploaded.' AS Message, t.ID, t.Name, t.Description, t.Image, t.IsActive FROM AttractionType t WHERE t.ID = ID;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM AttractionType t WHERE t.Name = Name AND (OperationType = 'insert' OR t.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'Attraction type already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM AttractionType t WHERE t.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Attraction type not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO AttractionType (Name, Description, Image, IsActive) VALUES (Name, Description, NULLIF(Image, ''), COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'Attraction type saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE AttractionType t SET t.Name = COALESCE(NULLIF(Name, ''), t.Name), t.Description = COALESCE(Description, t.Description), t.Image = COALESCE(NULLIF(Image, ''), t.Image),
            t.IsActive = COALESCE(NULLIF(IsActive, ''), t.IsActive) WHERE t.ID = ID;
        SET msg = 'Attraction type updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Attraction type deleted.';
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing or view with an ID gives that row
    SELECT 'Success' AS Result, msg AS Message, t.ID, t.Name, t.Description, t.Image, t.IsActive FROM AttractionType t
    WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR t.ID = ID ORDER BY t.Name;
    IF OperationType = 'delete' THEN
        DELETE FROM AttractionType WHERE AttractionType.ID = ID;
    END IF;
END //
DELIMITER ;
