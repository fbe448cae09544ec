DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_BookingHistory(IN UserID INT)
BEGIN
    -- 0: the user's quote requests (PackageID holds the destination when IsPackage = 0)
    SELECT 'Success' AS Result, 'Booking history.' AS Message, q.ID, q.IsPackage, COALESCE(q.PackageID, 0) AS PackageID,
        COALESCE(NULLIF(q.LocationName, ''), p.PackageName, d.DestinationName) AS LocationName, DATE_FORMAT(q.DepartureDate, '%Y-%m-%d') AS DepartureDate,
        q.NoOfAdults, q.NoOfChildren, p.PackageName,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE q.IsPackage = 1 AND pi.PackageID = q.PackageID AND pi.IsActive = 1 ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
            (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = COALESCE(p.DestinationID, d.ID) AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        q.IsNewPackage, COALESCE(p.IsActive, d.IsActive, 0) AS PackageIsActive, q.TourTypeID, q.Budget, p.Day, p.Night, q.Infants, q.NoOfChildWithBed AS NoofChildWithBad
    FROM QuoteRequest q
    LEFT JOIN Package p ON q.IsPackage = 1 AND p.ID = q.PackageID
    LEFT JOIN Destination d ON q.IsPackage = 0 AND d.ID = q.PackageID
    WHERE q.UserID = UserID AND q.IsActive = 1 ORDER BY q.ID DESC;
    SELECT pf.PackageID, pf.FacilityID, f.Name AS FacilityName, f.Image AS FacilityImage
    FROM PackageFacility pf JOIN Facility f ON f.ID = pf.FacilityID
    WHERE pf.IsActive = 1 AND pf.PackageID IN (SELECT q.PackageID FROM QuoteRequest q WHERE q.UserID = UserID AND q.IsPackage = 1 AND q.IsActive = 1);
    -- 2: bookings not yet over
    SELECT 'Success' AS Result, 'Booking history.' AS Message, p.DestinationID, t.ID, t.NoOfAdults, t.NoOfChildren, t.NoOfInfants, t.NoOfChildWithBed,
        t.AdultRate, t.ChildRate, t.InfantRate, t.ChildWithBedRate, d.DestinationName, t.PackageID, p.PackageName,
        DATE_FORMAT(t.DepartureDatetime, '%Y-%m-%d') AS BookingDate,
        COALESCE(NULLIF(t.TourStatus, ''), IF(t.DepartureDatetime > NOW(), 'Upcoming', 'Ongoing')) AS TourStatus,
        t.NoofThreeSharing, t.NoofFourSharing, t.ThreeSharingRate, t.FourSharingRate,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = t.PackageID AND pi.IsActive = 1 ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
            (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        t.ItineraryFlag, COALESCE(p.IsActive, 0) AS PackageIsActive, p.Day, p.Night, t.TotalAmount
    FROM TourBooking t LEFT JOIN Package p ON p.ID = t.PackageID LEFT JOIN Destination d ON d.ID = p.DestinationID
    WHERE t.UserID = UserID AND t.IsActive = 1 AND (t.EndDate IS NULL OR t.EndDate >= CURDATE()) ORDER BY t.DepartureDatetime, t.ID;
    SELECT pf.PackageID, pf.FacilityID, f.Name AS FacilityName, f.Image AS FacilityImage
    FROM PackageFacility pf JOIN Facility f ON f.ID = pf.FacilityID
    WHERE pf.IsActive = 1 AND pf.PackageID IN (SELECT t.PackageID FROM TourBooking t WHERE t.UserID = UserID AND t.IsActive = 1 AND (t.EndDate IS NULL OR t.EndDate >= CURDATE()));
    -- 4: bookings that are over
    SELECT 'Success' AS Result, 'Booking history.' AS Message, p.DestinationID, t.ID, t.UserID, d.DestinationName, t.PackageID, p.PackageName,
        DATE_FORMAT(t.DepartureDatetime, '%Y-%m-%d') AS BookingDate, t.NoOfAdults, t.NoOfChildren, t.NoOfInfants, t.NoOfChildWithBed,
        t.AdultRate, t.ChildRate, t.InfantRate, t.ChildWithBedRate, t.NoofThreeSharing, t.NoofFourSharing, t.ThreeSharingRate, t.FourSharingRate,
        p.Day, p.Night,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = t.PackageID AND pi.IsActive = 1 ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
            (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        COALESCE(p.IsActive, 0) AS PackageIsActive, p.IsGroupPackage,
        COALESCE((SELECT MAX(r.Rating) FROM Review r WHERE r.UserID = t.UserID AND (r.TourBookingID = t.ID OR (r.TourBookingID IS NULL AND r.PackageID = t.PackageID)) AND r.IsActive = 1), 0) AS Ratings
    FROM TourBooking t LEFT JOIN Package p ON p.ID = t.PackageID LEFT JOIN Destination d ON d.ID = p.DestinationID
    WHERE t.UserID = UserID AND t.IsActive = 1 AND t.EndDate < CURDATE() ORDER BY t.DepartureDatetime DESC, t.ID DESC;
    SELECT pf.PackageID, pf.FacilityID, f.Name AS FacilityName, f.Image AS FacilityImage
    FROM PackageFacility pf JOIN Facility f ON f.ID = pf.FacilityID
    WHERE pf.IsActive = 1 AND pf.PackageID IN (SELECT t.PackageID FROM TourBooking t WHERE t.UserID = UserID AND t.IsActive = 1 AND t.EndDate < CURDATE());
    SELECT m.ID, m.PageKey, m.MetaTitle, m.MetaKeywords, m.MetaDescription, m.PageURL FROM WebMetaKeyword m WHERE m.PageKey = 'BookingHistory' AND m.IsActive = 1;
    SELECT COALESCE((SELECT b.BannerImage FROM Banner b WHERE b.BannerKey = 'BookingHistory' AND b.IsActive = 1 ORDER BY b.ID DESC LIMIT 1), '') AS Image;
END //
DELIMITER ;
