DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_DocumentCategory(IN ID INT, IN AdminID INT, IN IsUser INT, IN Name VARCHAR(100), IN Description VARCHAR(100), IN Image VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Document category list.';
    DECLARE n INT DEFAULT 0;
    -- DocumentCategoryImageUpload sends only ID, Image and its own OperationType: set the picture of that row
    IF Image IS NOT NULL AND AdminID IS NULL AND IsUser IS NULL AND Name IS NULL AND Description IS NULL AND IsActive IS NULL THEN
        SELECT COUNT(*) INTO n FROM DocumentCategory d WHERE d.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Document category not found.' AS Message;
            LEAVE proc;
        END IF;
        UPDATE DocumentCategory d SET d.Image = Image WHERE d.ID = ID;
        SELECT 'Success' AS Result, 'Image uploaded.' AS Message, d.ID, COALESCE(d.AdminID, 0) AS AdminID, d.IsUser, d.CategoryName, d.Description, d.Image, d.IsActive
        FROM DocumentCategory d WHERE d.ID = ID;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM DocumentCategory d WHERE d.CategoryName = Name AND (OperationType = 'insert' OR d.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'Document category already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM DocumentCategory d WHERE d.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Document category not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO DocumentCategory (AdminID, IsUser, CategoryName, Description, Image, IsActive)
        VALUES (AdminID, COALESCE(IsUser, 0), Name, Description, NULLIF(Image, ''), COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'Document category saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE DocumentCategory d SET d.AdminID = COALESCE(AdminID, d.AdminID), d.IsUser = COALESCE(IsUser, d.IsUser), d.CategoryName = COALESCE(NULLIF(Name, ''), d.CategoryName),
            d.Description = COALESCE(Description, d.Description), d.Image = COALESCE(NULLIF(Image, ''), d.Image),
            d.IsActive = COALESCE(NULLIF(IsActive, ''), d.IsActive) WHERE d.ID = ID;
        SET msg = 'Document category updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Document category deleted.';
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing or view with an ID gives that row
    SELECT 'Success' AS Result, msg AS Message, d.ID, COALESCE(d.AdminID, 0) AS AdminID, d.IsUser, d.CategoryName, d.Description, d.Image, d.IsActive
    FROM DocumentCategory d
    WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR d.ID = ID ORDER BY d.CategoryName;
    IF OperationType = 'delete' THEN
        DELETE FROM DocumentCategory WHERE DocumentCategory.ID = ID;
    END IF;
END //
DELIMITER ;
