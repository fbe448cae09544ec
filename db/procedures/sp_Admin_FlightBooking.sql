DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_FlightBooking(IN ID INT, IN UserID INT, IN BookingID INT, IN ClassID INT, IN Airline VARCHAR(100), IN PNR VARCHAR(100),
    IN FlightNo VARCHAR(100), IN FromShortName VARCHAR(100), IN ToShortName VARCHAR(100), IN FromLocation VARCHAR(100), IN ToLocation VARCHAR(100),
    IN FlightDeptDatetime DATETIME, IN FlightArrvDatetime DATETIME, IN Terminal VARCHAR(100), IN DeptAirportName VARCHAR(100), IN ArravAirportName VARCHAR(100),
    IN DeptGateNo VARCHAR(100), IN ArrvGateNo VARCHAR(100), IN TicketNo VARCHAR(100), IN SeatNo VARCHAR(100), IN Remarks VARCHAR(5000),
    IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Flight booking list.';
    DECLARE rid INT DEFAULT COALESCE(ID, 0);
    IF OperationType IN ('update', 'delete') AND NOT EXISTS (SELECT 1 FROM FlightBooking f WHERE f.ID = rid) THEN
        SELECT 'Fail' AS Result, 'Flight booking not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType IN ('insert', 'update') AND EXISTS (SELECT 1 FROM FlightBooking f
            WHERE f.BookingID <=> BookingID AND f.PNR = PNR AND f.FlightNo = FlightNo AND (OperationType = 'insert' OR f.ID <> rid)) THEN
        SELECT 'Fail' AS Result, 'Flight booking already exists.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO FlightBooking (UserID, BookingID, ClassID, Airline, PNR, FlightNo, FromShortName, ToShortName, FromLocation, ToLocation,
            FlightDeptDatetime, FlightArrvDatetime, Terminal, DeptAirportName, ArravAirportName, DeptGateNo, ArrvGateNo, TicketNo, SeatNo, Remarks, IsActive)
        VALUES (UserID, BookingID, ClassID, Airline, PNR, FlightNo, FromShortName, ToShortName, FromLocation, ToLocation,
            FlightDeptDatetime, FlightArrvDatetime, Terminal, DeptAirportName, ArravAirportName, DeptGateNo, ArrvGateNo, TicketNo, SeatNo, Remarks,
            COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Flight booking saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE FlightBooking f SET f.UserID = UserID, f.BookingID = BookingID, f.ClassID = ClassID, f.Airline = Airline, f.PNR = PNR, f.FlightNo = FlightNo,
            f.FromShortName = FromShortName, f.ToShortName = ToShortName, f.FromLocation = FromLocation, f.ToLocation = ToLocation,
            f.FlightDeptDatetime = FlightDeptDatetime, f.FlightArrvDatetime = FlightArrvDatetime, f.Terminal = Terminal,
            f.DeptAirportName = DeptAirportName, f.ArravAirportName = ArravAirportName, f.DeptGateNo = DeptGateNo, f.ArrvGateNo = ArrvGateNo,
            f.TicketNo = TicketNo, f.SeatNo = SeatNo, f.Remarks = Remarks, f.IsActive = COALESCE(NULLIF(IsActive, ''), f.IsActive)
        WHERE f.ID = rid;
        SET msg = 'Flight booking updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Flight booking deleted.';
    END IF;
    -- the saved, updated or deleted entry; for a list, the entries of the booking / user asked for (0 = all)
    SELECT 'Success' AS Result, msg AS Message, f.ID, COALESCE(f.UserID, 0) AS UserId, COALESCE(f.BookingID, 0) AS BookingID,
        COALESCE(f.ClassID, 0) AS ClassID, c.Name AS ClassName, f.Airline, f.PNR, f.FlightNo, f.FromShortName, f.ToShortName, f.FromLocation, f.ToLocation,
        DATE_FORMAT(f.FlightDeptDatetime, '%Y-%m-%d') AS DeptDate, DATE_FORMAT(f.FlightArrvDatetime, '%Y-%m-%d') AS ArrvDate,
        DATE_FORMAT(f.FlightDeptDatetime, '%H:%i') AS DeptTime, DATE_FORMAT(f.FlightArrvDatetime, '%H:%i') AS ArrvTime,
        f.Terminal, f.DeptAirportName, f.ArravAirportName, f.DeptGateNo, f.ArrvGateNo, f.TicketNo, f.SeatNo, f.Remarks, f.IsActive, f.Image
    FROM FlightBooking f LEFT JOIN FlightClass c ON c.ID = f.ClassID
    WHERE IF(OperationType IN ('insert', 'update', 'delete'), f.ID = rid,
        (rid = 0 OR f.ID = rid) AND (COALESCE(BookingID, 0) = 0 OR f.BookingID = BookingID) AND (COALESCE(UserID, 0) = 0 OR f.UserID = UserID))
    ORDER BY f.FlightDeptDatetime, f.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM FlightBooking WHERE FlightBooking.ID = rid;
    END IF;
END //
DELIMITER ;
