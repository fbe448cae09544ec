DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_TourBooking(IN Operation VARCHAR(100), IN UserID VARCHAR(100), IN PackageID VARCHAR(100), IN FromLocation VARCHAR(100),
    IN PickupLocation VARCHAR(100), IN DepartureDate VARCHAR(100), IN EndDate VARCHAR(100), IN EmailID VARCHAR(100), IN MobileNo VARCHAR(100),
    IN NoOfAdults INT, IN NoOfInfants INT, IN AdultsAmount INT, IN ChildAmount INT, IN InfantAmount INT, IN TotalAmount INT,
    IN NoofChildrenwithBed INT, IN ChildWithBedRate INT, IN NoOfChild INT, IN NoofThreeSharing INT, IN NoofFourSharing INT,
    IN ThreeSharingRate INT, IN FourSharingRate INT, IN OperationType VARCHAR(100), IN TourBookingID INT)
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Tour booking list.';
    DECLARE bid INT DEFAULT COALESCE(TourBookingID, 0);
    IF OperationType IN ('update', 'view', 'delete') AND NOT EXISTS (SELECT 1 FROM TourBooking t WHERE t.ID = bid) THEN
        SELECT 'Fail' AS Result, 'Tour booking not found.' AS Message;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO TourBooking (UserID, PackageID, FromLocation, PickupLocation, DepartureDatetime, EndDate, Email, MobileNo,
            NoOfAdults, NoOfChildren, NoOfInfants, NoOfChildWithBed, NoofThreeSharing, NoofFourSharing,
            AdultRate, ChildRate, InfantRate, ChildWithBedRate, ThreeSharingRate, FourSharingRate, TotalAmount)
        VALUES (UserID, PackageID, FromLocation, PickupLocation, CAST(DepartureDate AS DATETIME), CAST(EndDate AS DATETIME), EmailID, MobileNo,
            COALESCE(NoOfAdults, 0), COALESCE(NoOfChild, 0), COALESCE(NoOfInfants, 0), COALESCE(NoofChildrenwithBed, 0),
            COALESCE(NoofThreeSharing, 0), COALESCE(NoofFourSharing, 0), COALESCE(AdultsAmount, 0), COALESCE(ChildAmount, 0),
            COALESCE(InfantAmount, 0), COALESCE(ChildWithBedRate, 0), COALESCE(ThreeSharingRate, 0), COALESCE(FourSharingRate, 0), COALESCE(TotalAmount, 0));
        SET bid = LAST_INSERT_ID();
        UPDATE TourBooking t SET t.BookingRefNo = CONCAT('TB', LPAD(bid, 6, '0')) WHERE t.ID = bid;
        SET msg = 'Tour booking saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE TourBooking t SET t.UserID = UserID, t.PackageID = PackageID, t.FromLocation = FromLocation, t.PickupLocation = PickupLocation,
            t.DepartureDatetime = CAST(DepartureDate AS DATETIME), t.EndDate = CAST(EndDate AS DATETIME), t.Email = EmailID, t.MobileNo = MobileNo,
            t.NoOfAdults = COALESCE(NoOfAdults, 0), t.NoOfChildren = COALESCE(NoOfChild, 0), t.NoOfInfants = COALESCE(NoOfInfants, 0),
            t.NoOfChildWithBed = COALESCE(NoofChildrenwithBed, 0), t.NoofThreeSharing = COALESCE(NoofThreeSharing, 0),
            t.NoofFourSharing = COALESCE(NoofFourSharing, 0), t.AdultRate = COALESCE(AdultsAmount, 0), t.ChildRate = COALESCE(ChildAmount, 0),
            t.InfantRate = COALESCE(InfantAmount, 0), t.ChildWithBedRate = COALESCE(ChildWithBedRate, 0),
            t.ThreeSharingRate = COALESCE(ThreeSharingRate, 0), t.FourSharingRate = COALESCE(FourSharingRate, 0), t.TotalAmount = COALESCE(TotalAmount, 0)
        WHERE t.ID = bid;
        SET msg = 'Tour booking updated.';
    ELSEIF OperationType = 'view' THEN
        SET msg = 'Tour booking details.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Tour booking deleted.';
    END IF;
    -- the booking(s): the one of TourBookingID (or the new one), else the user's bookings
    SELECT 'Success' AS Result, msg AS Message, t.ID, p.PackageName, t.BookingRefNo, t.Email,
        COALESCE(NULLIF(u.UserName, ''), TRIM(CONCAT_WS(' ', u.FirstName, u.LastName))) AS UserName,
        DATE_FORMAT(t.DepartureDatetime, '%Y-%m-%d %H:%i') AS DepartureDatetime, DATE_FORMAT(t.EndDate, '%Y-%m-%d') AS EndDate, t.IsActive
    FROM TourBooking t LEFT JOIN Package p ON p.ID = t.PackageID LEFT JOIN Users u ON u.ID = t.UserID
    WHERE (bid <> 0 AND t.ID = bid) OR (bid = 0 AND t.UserID = UserID)
    ORDER BY t.ID DESC;
    IF OperationType = 'delete' THEN
        DELETE FROM TourBookingTraveller WHERE TourBookingTraveller.TourBookingID = bid;
        DELETE FROM TourBooking WHERE TourBooking.ID = bid;
    END IF;
    -- the travellers of that one booking
    SELECT 'Success' AS Result, tr.ID, tr.PersonName, tr.Gender, DATE_FORMAT(tr.DOB, '%Y-%m-%d') AS DOB, tr.PassportNo,
        DATE_FORMAT(tr.PassportExpiryDate, '%Y-%m-%d') AS PassportExpiryDate
    FROM TourBookingTraveller tr WHERE tr.TourBookingID = bid AND tr.IsActive = 1 ORDER BY tr.ID;
END //
DELIMITER ;
