DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Web_Dashboard(IN UserID VARCHAR(100))
BEGIN
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = UserID) THEN
        SELECT 'Fail' AS Result, 'User not found.' AS Message;
    ELSE
        SELECT 'Success' AS Result, 'Dashboard.' AS Message,
            (SELECT COUNT(*) FROM FlightBooking f WHERE f.UserID = UserID AND f.IsActive = 1) AS FlightBookings,
            (SELECT COUNT(*) FROM TrainBooking t WHERE t.UserID = UserID AND t.IsActive = 1) AS TrainBookings,
            (SELECT COUNT(*) FROM CarBooking c WHERE c.UserID = UserID AND c.IsActive = 1) AS CarBookings,
            (SELECT COUNT(*) FROM HotelBooking h WHERE h.UserID = UserID AND h.IsActive = 1) AS HotelBookings,
            (SELECT COUNT(*) FROM GeneralBooking g WHERE g.UserID = UserID AND g.IsActive = 1) AS GeneralBookings;
    END IF;
    -- the user's tour bookings
    SELECT COALESCE(t.PackageID, 0) AS PackageID, p.PackageName, d.DestinationName, DATE_FORMAT(t.BookingDate, '%Y-%m-%d') AS BookingDate,
        COALESCE(p.IsActive, 0) AS PackageIsActive,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = t.PackageID AND pi.IsActive = 1 ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
            (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image
    FROM TourBooking t LEFT JOIN Package p ON p.ID = t.PackageID LEFT JOIN Destination d ON d.ID = p.DestinationID
    WHERE t.UserID = UserID AND t.IsActive = 1 ORDER BY t.BookingDate DESC, t.ID DESC;
    SELECT n.ID, n.BookingID, n.PackageID, DATE_FORMAT(n.NotificationDate, '%Y-%m-%d %H:%i') AS NotificationDate, n.NotificationType,
        n.NotificationTitle, n.Description
    FROM UserNotification n WHERE n.UserID = UserID AND n.IsActive = 1 ORDER BY n.NotificationDate DESC, n.ID DESC;
    -- the user's inbox messages: from the sender to the other side
    SELECT IF(m.IsAdmin = 1, m.AdminID, m.UserID) AS UserID, IF(m.IsAdmin = 1, m.UserID, m.AdminID) AS ToUserID,
        IF(m.IsAdmin = 1, COALESCE(NULLIF(u.UserName, ''), TRIM(CONCAT_WS(' ', u.FirstName, u.LastName))), TRIM(CONCAT_WS(' ', e.FirstName, e.LastName))) AS ToUserName,
        m.SubjectName AS subjectName, DATE_FORMAT(m.MessageDate, '%Y-%m-%d') AS MessageDate, DATE_FORMAT(m.MessageDate, '%H:%i') AS MessageTime,
        m.UniqueKey, IF(m.IsAdmin = 1, u.ProfileImage, e.Image) AS ToUserImage
    FROM InboxMessage m LEFT JOIN Users u ON u.ID = m.UserID LEFT JOIN Employee e ON e.ID = m.AdminID
    WHERE m.UserID = UserID AND m.IsActive = 1 ORDER BY m.MessageDate DESC, m.ID DESC;
    SELECT COALESCE((SELECT b.BannerImage FROM Banner b WHERE b.BannerKey = 'Dashboard' AND b.IsActive = 1 ORDER BY b.ID DESC LIMIT 1), '') AS Image;
END //
DELIMITER ;
