DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_DossierPinCheck(IN UserID VARCHAR(100), IN Pin VARCHAR(100))
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = UserID AND u.IsActive = 1) THEN
        SELECT 'Fail' AS Result, 'User not found.' AS Reason;
        LEAVE proc;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = UserID AND CAST(u.DossierPin AS CHAR) = Pin) THEN
        SELECT 'Fail' AS Result, 'Invalid PIN.' AS Reason;
        LEAVE proc;
    END IF;
    -- the dossier of the user's current tour: the booking not yet ended that starts first (empty when there is none)
    SELECT 'Success' AS Result, 'PIN verified.' AS Reason, tb.ID AS TourBookingID, d.DestinationName, p.PackageName, p.IsGroupPackage,
        (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1) AS Image,
        DATE_FORMAT(tb.EndDate, '%Y-%m-%d') AS EndDate, DATE_FORMAT(tb.EndDate, '%H:%i') AS EndTime
    FROM (SELECT 1) x
    LEFT JOIN TourBooking tb ON tb.ID = (SELECT b.ID FROM TourBooking b WHERE b.UserID = UserID AND b.IsActive = 1 AND b.IsCancelled = 0
        AND b.EndDate >= NOW() ORDER BY b.DepartureDatetime, b.ID LIMIT 1)
    LEFT JOIN Package p ON p.ID = tb.PackageID
    LEFT JOIN Destination d ON d.ID = p.DestinationID;
END //
DELIMITER ;
