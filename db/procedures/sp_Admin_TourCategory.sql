DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_TourCategory(IN ID INT, IN TourTypeID INT, IN Name VARCHAR(100), IN Description VARCHAR(100), IN Image VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Tour category list.';
    DECLARE n INT DEFAULT 0;
    -- TourCategoryImageUpload sends only ID, Image and its own OperationType: set the picture of that row
    IF Image IS NOT NULL AND TourTypeID IS NULL AND Name IS NULL AND Description IS NULL AND IsActive IS NULL THEN
        SELECT COUNT(*) INTO n FROM TourCategory c WHERE c.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Tour category not found.' AS Message;
            LEAVE proc;
        END IF;
        UPDATE TourCategory c SET c.Image = Image WHERE c.ID = ID;
        SELECT 'Success' AS Result, 'Image uploaded.' AS Message, c.ID, COALESCE(c.TourTypeID, 0) AS TourTypeID, c.CategoryName, c.Description, c.Image, c.IsActive
        FROM TourCategory c WHERE c.ID = ID;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM TourCategory c WHERE c.CategoryName = Name AND c.TourTypeID <=> TourTypeID AND (OperationType = 'insert' OR c.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'Tour category already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM TourCategory c WHERE c.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Tour category not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO TourCategory (TourTypeID, CategoryName, Description, Image, IsActive)
        VALUES (TourTypeID, Name, Description, NULLIF(Image, ''), COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'Tour category saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE TourCategory c SET c.TourTypeID = COALESCE(TourTypeID, c.TourTypeID), c.CategoryName = COALESCE(NULLIF(Name, ''), c.CategoryName), c.Description = COALESCE(Description, c.Description),
            c.Image = COALESCE(NULLIF(Image, ''), c.Image), c.IsActive = COALESCE(NULLIF(IsActive, ''), c.IsActive) WHERE c.ID = ID;
        SET msg = 'Tour category updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Tour category deleted.';
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing is narrowed by a given ID and by a given tour type
    SELECT 'Success' AS Result, msg AS Message, c.ID, COALESCE(c.TourTypeID, 0) AS TourTypeID, c.CategoryName, c.Description, c.Image, c.IsActive
    FROM TourCategory c
    WHERE OperationType IN ('insert', 'update') OR ((IFNULL(ID, 0) = 0 OR c.ID = ID) AND (OperationType = 'delete' OR IFNULL(TourTypeID, 0) = 0 OR c.TourTypeID = TourTypeID))
    ORDER BY c.CategoryName;
    IF OperationType = 'delete' THEN
        DELETE FROM TourCategory WHERE TourCategory.ID = ID;
    END IF;
END //
DELIMITER ;
