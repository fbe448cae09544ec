DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_TrainBooking(IN ID INT, IN UserID INT, IN BookingID INT, IN PNR VARCHAR(100), IN TrainNo VARCHAR(100), IN TrainName VARCHAR(100),
    IN DeptDatetime DATETIME, IN ArrvDatetime DATETIME, IN Class VARCHAR(100), IN FromShortCode VARCHAR(100), IN ToShortCode VARCHAR(100),
    IN FromLocation VARCHAR(100), IN ToLocation VARCHAR(100), IN SeatNo VARCHAR(100), IN StationName VARCHAR(100), IN ToStationName VARCHAR(100),
    IN Remarks VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Train booking list.';
    DECLARE rid INT DEFAULT COALESCE(ID, 0);
    IF OperationType IN ('update', 'delete') AND NOT EXISTS (SELECT 1 FROM TrainBooking t WHERE t.ID = rid) THEN
        SELECT 'Fail' AS Result, 'Train booking not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType IN ('insert', 'update') AND EXISTS (SELECT 1 FROM TrainBooking t
            WHERE t.BookingID <=> BookingID AND t.PNRNo = PNR AND (OperationType = 'insert' OR t.ID <> rid)) THEN
        SELECT 'Fail' AS Result, 'Train booking already exists.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO TrainBooking (UserID, BookingID, PNRNo, TrainNo, TrainName, DeptDatetime, ArrvDatetime, Class, FromShortCode, ToShortCode,
            FromLocation, ToLocation, SeatNo, StationName, ToStationName, Remarks, IsActive)
        VALUES (UserID, BookingID, PNR, TrainNo, TrainName, DeptDatetime, ArrvDatetime, Class, FromShortCode, ToShortCode,
            FromLocation, ToLocation, SeatNo, StationName, ToStationName, Remarks, COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Train booking saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE TrainBooking t SET t.UserID = UserID, t.BookingID = BookingID, t.PNRNo = PNR, t.TrainNo = TrainNo, t.TrainName = TrainName,
            t.DeptDatetime = DeptDatetime, t.ArrvDatetime = ArrvDatetime, t.Class = Class, t.FromShortCode = FromShortCode, t.ToShortCode = ToShortCode,
            t.FromLocation = FromLocation, t.ToLocation = ToLocation, t.SeatNo = SeatNo, t.StationName = StationName, t.ToStationName = ToStationName,
            t.Remarks = Remarks, t.IsActive = COALESCE(NULLIF(IsActive, ''), t.IsActive)
        WHERE t.ID = rid;
        SET msg = 'Train booking updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Train booking deleted.';
    END IF;
    -- the saved, updated or deleted entry; for a list, the entries of the booking / user asked for (0 = all)
    SELECT 'Success' AS Result, msg AS Message, t.ID, COALESCE(t.UserID, 0) AS UserId, COALESCE(t.BookingID, 0) AS BookingID, t.PNRNo, t.TrainNo, t.TrainName,
        DATE_FORMAT(t.DeptDatetime, '%Y-%m-%d') AS DeptDate, DATE_FORMAT(t.ArrvDatetime, '%Y-%m-%d') AS ArrvDate,
        DATE_FORMAT(t.DeptDatetime, '%H:%i') AS DeptTime, DATE_FORMAT(t.ArrvDatetime, '%H:%i') AS ArrvTime,
        t.Class, t.FromShortCode, t.ToShortCode, t.FromLocation, t.ToLocation, t.SeatNo, t.StationName, t.ToStationName, t.Remarks, t.IsActive, t.Image
    FROM TrainBooking t
    WHERE IF(OperationType IN ('insert', 'update', 'delete'), t.ID = rid,
        (rid = 0 OR t.ID = rid) AND (COALESCE(BookingID, 0) = 0 OR t.BookingID = BookingID) AND (COALESCE(UserID, 0) = 0 OR t.UserID = UserID))
    ORDER BY t.DeptDatetime, t.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM TrainBooking WHERE TrainBooking.ID = rid;
    END IF;
END //
DELIMITER ;
