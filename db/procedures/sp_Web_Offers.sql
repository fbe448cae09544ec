DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Web_Offers()
BEGIN
    -- the offers running now or later
    SELECT 'Success' AS Result, 'Offer list.' AS Message, o.ID, o.Name, DATE_FORMAT(o.FromDate, '%Y-%m-%d') AS FromDate,
        DATE_FORMAT(o.ToDate, '%Y-%m-%d') AS ToDate, o.Link, o.Image
    FROM Offer o WHERE o.IsActive = 1 AND (o.ToDate IS NULL OR o.ToDate >= CURDATE()) ORDER BY o.FromDate, o.ID;
END //
DELIMITER ;
