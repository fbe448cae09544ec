DELIMITER //
CREATE OR REPLACE PROCEDURE sp_PackagePage_Content(IN pid INT, IN did INT)
BEGIN
    -- Result sets T4-T8 of sp_App_PackageDetails and sp_Web_PackageDetails.
    -- T4 itinerary summary
    SELECT pi.Day, pi.ID, pi.Title, pi.CityID, c.CityName,
        (SELECT di.Image FROM ItineraryImage ii JOIN DestinationImage di ON di.ID = ii.ImageID WHERE ii.ItineraryID = pi.ID AND ii.IsActive = 1 ORDER BY ii.ID LIMIT 1) AS Image
    FROM PackageItinerary pi LEFT JOIN City c ON c.ID = pi.CityID WHERE pi.PackageID = pid AND pi.IsActive = 1 ORDER BY pi.Day, pi.ID;
    -- T5 attractions of the destination
    SELECT a.Image, a.ID, a.DestinationID, a.AttractionTypeID, t.Name AS TypeName, a.Name, c.CityName
    FROM Attraction a LEFT JOIN AttractionType t ON t.ID = a.AttractionTypeID LEFT JOIN City c ON c.ID = a.CityID
    WHERE a.DestinationID = did AND a.IsActive = 1 ORDER BY a.Name;
    -- T6 inclusions, T7 exclusions
    SELECT i.Name FROM PackageInclusion pi JOIN DestinationInclusion i ON i.ID = pi.InclusionID
    WHERE pi.PackageID = pid AND pi.IsActive = 1 AND i.IsActive = 1 AND i.Type = 1 ORDER BY i.Name;
    SELECT i.Name FROM PackageInclusion pi JOIN DestinationInclusion i ON i.ID = pi.InclusionID
    WHERE pi.PackageID = pid AND pi.IsActive = 1 AND i.IsActive = 1 AND i.Type <> 1 ORDER BY i.Name;
    -- T8 FAQ
    SELECT f.ID, f.Question, f.Answer FROM PackageFAQ pf JOIN DestinationFAQ f ON f.ID = pf.FAQID
    WHERE pf.PackageID = pid AND pf.IsActive = 1 AND f.IsActive = 1 ORDER BY f.OrderNo, f.ID;
END //
DELIMITER ;
