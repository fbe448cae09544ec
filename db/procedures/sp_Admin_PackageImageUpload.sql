DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_PackageImageUpload(IN ID INT, IN PackageID VARCHAR(100), IN ImageID VARCHAR(1000), IN IsMain VARCHAR(100), IN OperationType VARCHAR(100))
proc: BEGIN
    -- links destination pictures to a package: insert takes ImageID as a comma list of DestinationImage IDs; update/delete: ID is the link row
    DECLARE msg VARCHAR(100) DEFAULT 'Package image list.';
    DECLARE rid INT DEFAULT 0;
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    DECLARE ids VARCHAR(1000) DEFAULT REPLACE(COALESCE(ImageID, ''), ' ', '');
    DECLARE main INT DEFAULT IF(IsMain = '1', 1, 0);
    IF OperationType = 'insert' THEN
        IF NOT EXISTS (SELECT 1 FROM Package p WHERE p.ID = pid) THEN
            SELECT 'Fail' AS Result, 'Package not found.' AS Message;
            LEAVE proc;
        END IF;
        IF NOT EXISTS (SELECT 1 FROM DestinationImage i WHERE FIND_IN_SET(i.ID, ids) > 0) THEN
            SELECT 'Fail' AS Result, 'Image not found.' AS Message;
            LEAVE proc;
        END IF;
        IF EXISTS (SELECT 1 FROM PackageImage pi WHERE pi.PackageID = pid AND FIND_IN_SET(pi.ImageID, ids) > 0) THEN
            SELECT 'Fail' AS Result, 'Image already exists.' AS Message;
            LEAVE proc;
        END IF;
        IF main = 1 THEN
            UPDATE PackageImage pi SET pi.IsMain = 0 WHERE pi.PackageID = pid;
        END IF;
        INSERT INTO PackageImage (PackageID, ImageID, IsMain)
        SELECT pid, i.ID, main FROM DestinationImage i WHERE FIND_IN_SET(i.ID, ids) > 0;
        SET msg = 'Package image saved.';
    ELSEIF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM PackageImage pi WHERE pi.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Package image not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
        IF OperationType = 'update' THEN
            IF main = 1 THEN
                UPDATE PackageImage pi JOIN PackageImage m ON m.ID = rid SET pi.IsMain = 0 WHERE pi.PackageID = m.PackageID;
            END IF;
            UPDATE PackageImage pi SET pi.ImageID = COALESCE((SELECT i.ID FROM DestinationImage i WHERE FIND_IN_SET(i.ID, ids) > 0 LIMIT 1), pi.ImageID),
                pi.IsMain = main WHERE pi.ID = ID;
            SET msg = 'Package image updated.';
        ELSE
            SET msg = 'Package image deleted.';
        END IF;
    END IF;
    SELECT 'Success' AS Result, msg AS Message, pi.ID, pi.ImageID, pi.PackageID, i.Image, i.Title, pi.IsMain
    FROM PackageImage pi JOIN DestinationImage i ON i.ID = pi.ImageID
    WHERE (rid > 0 AND pi.ID = rid) OR (rid = 0 AND (pid = 0 OR pi.PackageID = pid))
    ORDER BY pi.PackageID, pi.IsMain DESC, pi.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM PackageImage WHERE PackageImage.ID = ID;
    END IF;
END //
DELIMITER ;
