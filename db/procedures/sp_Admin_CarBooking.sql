DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_CarBooking(IN ID INT, IN UserID INT, IN BookingID INT, IN CarCompanyName VARCHAR(100), IN CarBookingRefNo VARCHAR(100),
    IN DriverName VARCHAR(100), IN DriverMobileNo VARCHAR(100), IN BookDatetime DATETIME, IN CarNumber VARCHAR(100), IN FromLocation VARCHAR(100),
    IN ToLocation VARCHAR(100), IN CarTypeID VARCHAR(100), IN PickupTime TIME, IN DropTime TIME, IN DriverLicenseNO VARCHAR(100), IN PickupDate DATE,
    IN DropDate DATE, IN Remarks VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Car booking list.';
    DECLARE rid INT DEFAULT COALESCE(ID, 0);
    IF OperationType IN ('update', 'delete') AND NOT EXISTS (SELECT 1 FROM CarBooking c WHERE c.ID = rid) THEN
        SELECT 'Fail' AS Result, 'Car booking not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType IN ('insert', 'update') AND EXISTS (SELECT 1 FROM CarBooking c
            WHERE c.BookingID <=> BookingID AND c.CarBookingRefNo = CarBookingRefNo AND (OperationType = 'insert' OR c.ID <> rid)) THEN
        SELECT 'Fail' AS Result, 'Car booking already exists.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO CarBooking (UserID, BookingID, CarCompanyName, CarBookingRefNo, DriverName, DriverMobileNo, DriverLicenseNO, BookDatetime, CarNumber,
            CarTypeID, FromLocation, ToLocation, PickupDate, PickupTime, DropDate, DropTime, Remarks, IsActive)
        VALUES (UserID, BookingID, CarCompanyName, CarBookingRefNo, DriverName, DriverMobileNo, DriverLicenseNO, BookDatetime, CarNumber,
            NULLIF(CarTypeID, ''), FromLocation, ToLocation, PickupDate, PickupTime, DropDate, DropTime, Remarks, COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Car booking saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE CarBooking c SET c.UserID = UserID, c.BookingID = BookingID, c.CarCompanyName = CarCompanyName, c.CarBookingRefNo = CarBookingRefNo,
            c.DriverName = DriverName, c.DriverMobileNo = DriverMobileNo, c.DriverLicenseNO = DriverLicenseNO, c.BookDatetime = BookDatetime,
            c.CarNumber = CarNumber, c.CarTypeID = NULLIF(CarTypeID, ''), c.FromLocation = FromLocation, c.ToLocation = ToLocation,
            c.PickupDate = PickupDate, c.PickupTime = PickupTime, c.DropDate = DropDate, c.DropTime = DropTime, c.Remarks = Remarks,
            c.IsActive = COALESCE(NULLIF(IsActive, ''), c.IsActive)
        WHERE c.ID = rid;
        SET msg = 'Car booking updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Car booking deleted.';
    END IF;
    -- the saved, updated or deleted entry; for a list, the entries of the booking / user asked for (0 = all)
    SELECT 'Success' AS Result, msg AS Message, c.ID, COALESCE(c.UserID, 0) AS UserId, COALESCE(c.BookingID, 0) AS BookingID, c.CarCompanyName,
        c.CarBookingRefNo, c.DriverName, c.DriverMobileNo, DATE_FORMAT(c.BookDatetime, '%Y-%m-%d %H:%i') AS BookDatetime, c.CarNumber,
        c.FromLocation, c.ToLocation, c.CarTypeID, ct.Name AS CarTypeName, TIME_FORMAT(c.PickupTime, '%H:%i') AS PickupTime,
        TIME_FORMAT(c.DropTime, '%H:%i') AS DropTime, c.DriverLicenseNO, DATE_FORMAT(c.PickupDate, '%Y-%m-%d') AS PickupDate,
        DATE_FORMAT(c.DropDate, '%Y-%m-%d') AS DropDate, c.Remarks, c.IsActive, c.Image
    FROM CarBooking c LEFT JOIN CarType ct ON ct.ID = c.CarTypeID
    WHERE IF(OperationType IN ('insert', 'update', 'delete'), c.ID = rid,
        (rid = 0 OR c.ID = rid) AND (COALESCE(BookingID, 0) = 0 OR c.BookingID = BookingID) AND (COALESCE(UserID, 0) = 0 OR c.UserID = UserID))
    ORDER BY c.PickupDate, c.PickupTime, c.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM CarBooking WHERE CarBooking.ID = rid;
    END IF;
END //
DELIMITER ;
