DELIMITER //
-- Users' reviews of a destination and of its packages (testimonials have no destination).
CREATE OR REPLACE PROCEDURE sp_App_GetReview(IN DestinationID VARCHAR(100))
BEGIN
    DECLARE did INT DEFAULT IF(DestinationID REGEXP '^[0-9]+$', CAST(DestinationID AS INT), 0);
    SELECT 'Success' AS Result, 'Review list.' AS Reason, v.ID AS ReviewID, v.UserID, v.ReviewTitle, v.Description, v.Rating, u.UserName,
        u.CityName AS Location, DATE_FORMAT(v.CreatedDate, '%Y-%m-%d') AS Date, u.ProfileImage AS ProfilePic
    FROM Review v LEFT JOIN Users u ON u.ID = v.UserID
    WHERE v.IsActive = 1 AND v.IsTestimonial = 0 AND (v.DestinationID = did OR v.PackageID IN (SELECT p.ID FROM Package p WHERE p.DestinationID = did))
    ORDER BY v.CreatedDate DESC, v.ID DESC;
END //
DELIMITER ;
