DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_GeneralBooking(IN ID INT, IN UserID INT, IN BookingID INT, IN BookingTitle VARCHAR(100), IN BookingRefNo VARCHAR(100),
    IN BookingDatetime DATETIME, IN FromLocation VARCHAR(100), IN ToLocation VARCHAR(100), IN Amount VARCHAR(100), IN Remarks VARCHAR(100),
    IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'General booking list.';
    DECLARE rid INT DEFAULT COALESCE(ID, 0);
    IF OperationType IN ('update', 'delete') AND NOT EXISTS (SELECT 1 FROM GeneralBooking g WHERE g.ID = rid) THEN
        SELECT 'Fail' AS Result, 'General booking not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType IN ('insert', 'update') AND EXISTS (SELECT 1 FROM GeneralBooking g
            WHERE g.BookingID <=> BookingID AND g.BookingRefNo = BookingRefNo AND (OperationType = 'insert' OR g.ID <> rid)) THEN
        SELECT 'Fail' AS Result, 'General booking already exists.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO GeneralBooking (UserID, BookingID, BookingTitle, BookingRefNo, BookingDatetime, FromLocation, ToLocation, Amount, Remarks, IsActive)
        VALUES (UserID, BookingID, BookingTitle, BookingRefNo, BookingDatetime, FromLocation, ToLocation, COALESCE(NULLIF(Amount, ''), 0), Remarks,
            COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'General booking saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE GeneralBooking g SET g.UserID = UserID, g.BookingID = BookingID, g.BookingTitle = BookingTitle, g.BookingRefNo = BookingRefNo,
            g.BookingDatetime = BookingDatetime, g.FromLocation = FromLocation, g.ToLocation = ToLocation, g.Amount = COALESCE(NULLIF(Amount, ''), 0),
            g.Remarks = Remarks, g.IsActive = COALESCE(NULLIF(IsActive, ''), g.IsActive)
        WHERE g.ID = rid;
        SET msg = 'General booking updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'General booking deleted.';
    END IF;
    -- the saved, updated or deleted entry; for a list, the entries of the booking / user asked for (0 = all)
    SELECT 'Success' AS Result, msg AS Message, g.ID, COALESCE(g.UserID, 0) AS UserId, COALESCE(g.BookingID, 0) AS BookingID, g.BookingTitle, g.BookingRefNo,
        DATE_FORMAT(g.BookingDatetime, '%Y-%m-%d') AS BookingDate, DATE_FORMAT(g.BookingDatetime, '%H:%i') AS BookingTime,
        g.FromLocation, g.ToLocation, g.Amount, g.Remarks, g.IsActive, g.Image
    FROM GeneralBooking g
    WHERE IF(OperationType IN ('insert', 'update', 'delete'), g.ID = rid,
        (rid = 0 OR g.ID = rid) AND (COALESCE(BookingID, 0) = 0 OR g.BookingID = BookingID) AND (COALESCE(UserID, 0) = 0 OR g.UserID = UserID))
    ORDER BY g.BookingDatetime, g.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM GeneralBooking WHERE GeneralBooking.ID = rid;
    END IF;
END //
DELIMITER ;
