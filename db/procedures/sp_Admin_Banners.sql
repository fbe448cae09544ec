DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_Banners(IN ID INT, IN BannerTitle VARCHAR(100), IN BannerKey VARCHAR(100), IN BannerID INT, IN BannerImage VARCHAR(100), IN Image VARCHAR(100),
    IN FromDate VARCHAR(100), IN ToDate VARCHAR(100), IN IsPackage VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100),
    IN AltTag VARCHAR(5000), IN TitleTag VARCHAR(5000), IN BannerFor VARCHAR(5000))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Banner list.';
    DECLARE n INT DEFAULT 0;
    -- BannersImageUpload sends only ID, Image (not BannerImage) and its own OperationType: set the picture of that row
    IF Image IS NOT NULL AND BannerTitle IS NULL AND BannerID IS NULL AND IsActive IS NULL THEN
        SELECT COUNT(*) INTO n FROM Banner b WHERE b.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Banner not found.' AS Message;
            LEAVE proc;
        END IF;
        UPDATE Banner b SET b.BannerImage = Image WHERE b.ID = ID;
        SELECT 'Success' AS Result, 'Image uploaded.' AS Message, b.ID, b.BannerImage FROM Banner b WHERE b.ID = ID;
        LEAVE proc;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM Banner b WHERE b.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Banner not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO Banner (BannerID, IsPackage, BannerKey, BannerTitle, BannerImage, FromDate, ToDate, BannerFor, AltTag, TitleTag, IsActive)
        VALUES (BannerID, COALESCE(NULLIF(IsPackage, ''), 0), BannerKey, BannerTitle, NULLIF(BannerImage, ''), CAST(NULLIF(FromDate, '') AS DATE),
            CAST(NULLIF(ToDate, '') AS DATE), COALESCE(NULLIF(BannerFor, ''), 0), AltTag, TitleTag, COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'Banner saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE Banner b SET b.BannerID = COALESCE(BannerID, b.BannerID), b.IsPackage = COALESCE(NULLIF(IsPackage, ''), b.IsPackage),
            b.BannerKey = COALESCE(BannerKey, b.BannerKey), b.BannerTitle = COALESCE(NULLIF(BannerTitle, ''), b.BannerTitle),
            b.BannerImage = COALESCE(NULLIF(BannerImage, ''), b.BannerImage),
            b.FromDate = IF(FromDate IS NULL, b.FromDate, CAST(NULLIF(FromDate, '') AS DATE)), b.ToDate = IF(ToDate IS NULL, b.ToDate, CAST(NULLIF(ToDate, '') AS DATE)),
            b.BannerFor = COALESCE(NULLIF(BannerFor, ''), b.BannerFor), b.AltTag = COALESCE(AltTag, b.AltTag), b.TitleTag = COALESCE(TitleTag, b.TitleTag),
            b.IsActive = COALESCE(NULLIF(IsActive, ''), b.IsActive) WHERE b.ID = ID;
        SET msg = 'Banner updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Banner deleted.';
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing or view with an ID gives that row
    SELECT 'Success' AS Result, msg AS Message, b.ID, COALESCE(b.BannerID, 0) AS BannerID, b.BannerKey, b.BannerTitle,
        DATE_FORMAT(b.FromDate, '%Y-%m-%d') AS FromDate, DATE_FORMAT(b.ToDate, '%Y-%m-%d') AS ToDate, b.IsPackage, b.IsActive, b.BannerFor,
        b.AltTag, b.TitleTag, b.BannerImage
    FROM Banner b
    WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR b.ID = ID ORDER BY b.ID DESC;
    IF OperationType = 'delete' THEN
        DELETE FROM Banner WHERE Banner.ID = ID;
    END IF;
END //
DELIMITER ;
