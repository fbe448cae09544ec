DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_PastBookingHistory(IN UserID INT)
BEGIN
    SELECT 'Success' AS Result, 'Past bookings.' AS Message, p.DestinationID, t.ID, t.UserID, d.DestinationName, t.PackageID, p.PackageName,
        DATE_FORMAT(t.DepartureDatetime, '%Y-%m-%d') AS BookingDate,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = t.PackageID AND pi.IsActive = 1 ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
            (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        COALESCE(p.IsActive, 0) AS PackageIsActive, p.IsGroupPackage,
        COALESCE((SELECT MAX(r.Rating) FROM Review r WHERE r.UserID = t.UserID AND (r.TourBookingID = t.ID OR (r.TourBookingID IS NULL AND r.PackageID = t.PackageID)) AND r.IsActive = 1), 0) AS Ratings
    FROM TourBooking t LEFT JOIN Package p ON p.ID = t.PackageID LEFT JOIN Destination d ON d.ID = p.DestinationID
    WHERE t.UserID = UserID AND t.IsActive = 1 AND t.EndDate < CURDATE() ORDER BY t.DepartureDatetime DESC, t.ID DESC;
    SELECT pf.PackageID, pf.FacilityID, f.Name AS FacilityName, f.Image AS FacilityImage
    FROM PackageFacility pf JOIN Facility f ON f.ID = pf.FacilityID
    WHERE pf.IsActive = 1 AND pf.PackageID IN (SELECT t.PackageID FROM TourBooking t WHERE t.UserID = UserID AND t.IsActive = 1 AND t.EndDate < CURDATE());
END //
DELIMITER ;
