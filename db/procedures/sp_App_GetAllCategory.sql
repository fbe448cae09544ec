DELIMITER //
-- The caller reads Rows[0] before its count check: with no category answer a status row instead of an empty set.
CREATE OR REPLACE PROCEDURE sp_App_GetAllCategory()
BEGIN
    IF EXISTS (SELECT 1 FROM TourCategory c WHERE c.IsActive = 1) THEN
        SELECT 'Success' AS Result, 'Category list.' AS Reason, c.ID, c.CategoryName, c.Image FROM TourCategory c WHERE c.IsActive = 1 ORDER BY c.CategoryName, c.ID;
    ELSE
        SELECT 'Fail' AS Result, 'No data found' AS Reason;
    END IF;
END //
DELIMITER ;
