DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_HotelBooking(IN ID INT, IN UserID INT, IN BookingID INT, IN HotelID INT, IN CheckInDate DATETIME, IN CheckOutDate DATETIME,
    IN Nights INT, IN RoomTypeID INT, IN ExtraBed INT, IN Notes VARCHAR(5000), IN HotelBookingNo VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Hotel booking list.';
    DECLARE rid INT DEFAULT COALESCE(ID, 0);
    IF OperationType IN ('update', 'delete') AND NOT EXISTS (SELECT 1 FROM HotelBooking h WHERE h.ID = rid) THEN
        SELECT 'Fail' AS Result, 'Hotel booking not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType IN ('insert', 'update') AND EXISTS (SELECT 1 FROM HotelBooking h
            WHERE h.BookingID <=> BookingID AND h.HotelBookingNo = HotelBookingNo AND (OperationType = 'insert' OR h.ID <> rid)) THEN
        SELECT 'Fail' AS Result, 'Hotel booking already exists.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO HotelBooking (UserID, BookingID, HotelID, HotelBookingNo, CheckInDate, CheckOutDate, Nights, RoomTypeID, ExtraBeds, Note, IsActive)
        VALUES (UserID, BookingID, HotelID, HotelBookingNo, CheckInDate, CheckOutDate, COALESCE(Nights, 0), RoomTypeID, COALESCE(ExtraBed, 0), Notes,
            COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Hotel booking saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE HotelBooking h SET h.UserID = UserID, h.BookingID = BookingID, h.HotelID = HotelID, h.HotelBookingNo = HotelBookingNo,
            h.CheckInDate = CheckInDate, h.CheckOutDate = CheckOutDate, h.Nights = COALESCE(Nights, 0), h.RoomTypeID = RoomTypeID,
            h.ExtraBeds = COALESCE(ExtraBed, 0), h.Note = Notes, h.IsActive = COALESCE(NULLIF(IsActive, ''), h.IsActive)
        WHERE h.ID = rid;
        SET msg = 'Hotel booking updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Hotel booking deleted.';
    END IF;
    -- the saved, updated or deleted entry; for a list, the entries of the booking / user asked for (0 = all)
    SELECT 'Success' AS Result, msg AS Message, h.ID, COALESCE(h.HotelID, 0) AS HotelID, ht.Name AS Hotel, COALESCE(h.UserID, 0) AS UserId,
        COALESCE(h.BookingID, 0) AS BookingID, ht.Star AS HotelStar, DATE_FORMAT(h.CheckInDate, '%Y-%m-%d') AS CheckInDate,
        DATE_FORMAT(h.CheckInDate, '%H:%i') AS CheckInTime, DATE_FORMAT(h.CheckOutDate, '%Y-%m-%d') AS CheckoutDate,
        DATE_FORMAT(h.CheckOutDate, '%H:%i') AS CheckoutTime, h.Nights, COALESCE(h.RoomTypeID, 0) AS RoomTypeID, h.ExtraBeds, h.Note,
        h.IsActive, h.Image, h.HotelBookingNo
    FROM HotelBooking h LEFT JOIN Hotel ht ON ht.ID = h.HotelID
    WHERE IF(OperationType IN ('insert', 'update', 'delete'), h.ID = rid,
        (rid = 0 OR h.ID = rid) AND (COALESCE(BookingID, 0) = 0 OR h.BookingID = BookingID) AND (COALESCE(UserID, 0) = 0 OR h.UserID = UserID))
    ORDER BY h.CheckInDate, h.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM HotelBooking WHERE HotelBooking.ID = rid;
    END IF;
END //
DELIMITER ;
