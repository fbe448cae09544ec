DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_HotelImageUpload(IN ID INT, IN HotelID VARCHAR(100), IN ImageTitle VARCHAR(100), IN ImageName VARCHAR(100), IN IsMain VARCHAR(100), IN OperationType VARCHAR(100))
proc: BEGIN
    -- ImageName: the file just saved under Uploads/hotelphoto; IsMain 1 makes it the hotel's main picture
    DECLARE msg VARCHAR(100) DEFAULT 'Hotel image list.';
    DECLARE rid INT DEFAULT 0;
    DECLARE hid INT DEFAULT IF(HotelID REGEXP '^[0-9]+$', CAST(HotelID AS INT), 0);
    DECLARE main INT DEFAULT IF(IsMain = '1', 1, 0);
    IF OperationType = 'insert' AND NOT EXISTS (SELECT 1 FROM Hotel h WHERE h.ID = hid) THEN
        SELECT 'Fail' AS Result, 'Hotel not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM HotelImage i WHERE i.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Hotel image not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO HotelImage (HotelID, Title, Image, IsMain) VALUES (hid, ImageTitle, ImageName, main);
        SET rid = LAST_INSERT_ID(), msg = 'Hotel image saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE HotelImage i SET i.Title = ImageTitle, i.Image = COALESCE(NULLIF(ImageName, ''), i.Image), i.IsMain = main WHERE i.ID = ID;
        SET msg = 'Hotel image updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Hotel image deleted.';
    END IF;
    IF main = 1 AND (OperationType = 'insert' OR OperationType = 'update') THEN
        UPDATE HotelImage i JOIN HotelImage m ON m.ID = rid SET i.IsMain = 0 WHERE i.HotelID = m.HotelID AND i.ID <> rid;
    END IF;
    SELECT 'Success' AS Result, msg AS Message, i.ID, COALESCE(i.HotelID, 0) AS HotelID, i.Image, i.Title, i.IsMain
    FROM HotelImage i
    WHERE (rid > 0 AND i.ID = rid) OR (rid = 0 AND (hid = 0 OR i.HotelID = hid))
    ORDER BY i.HotelID, i.IsMain DESC, i.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM HotelImage WHERE HotelImage.ID = ID;
    END IF;
END //
DELIMITER ;
