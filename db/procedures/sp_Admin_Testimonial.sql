DELIMITER //
-- The App's Review: a review with a PackageID is a review of that package (and so of its destination), as sp_App_GetReview and
-- sp_App_GetDestinationDetails read them; one without is kept as a testimonial. Insert, update, delete and view take the review
-- by its ID; a listing lists the testimonials.
-- The caller reads no Result: any row is success and no row is 404, so a review that is not there answers no row.
CREATE OR REPLACE PROCEDURE sp_Admin_Testimonial(IN Opretion VARCHAR(100), IN ReviewID INT, IN ReviewTitle VARCHAR(500), IN Description VARCHAR(1000),
    IN Rating VARCHAR(100), IN OprationType VARCHAR(100), IN PackageID VARCHAR(100), IN Type VARCHAR(100))
BEGIN
    DECLARE rid INT DEFAULT ReviewID;
    DECLARE pid INT DEFAULT NULLIF(IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0), 0);
    DECLARE msg VARCHAR(100) DEFAULT 'Review list.';
    IF OprationType = 'insert' THEN
        INSERT INTO Review (PackageID, Type, ReviewTitle, Description, Rating, IsTestimonial) VALUES (pid, Type, ReviewTitle, Description, Rating, pid IS NULL);
        SET rid = LAST_INSERT_ID(), msg = 'Review saved.';
    ELSEIF OprationType = 'update' THEN
        UPDATE Review r SET r.ReviewTitle = ReviewTitle, r.Description = Description, r.Rating = Rating WHERE r.ID = ReviewID;
        SET msg = 'Review updated.';
    ELSEIF OprationType = 'delete' THEN
        SET msg = 'Review deleted.';
    ELSEIF OprationType = 'view' THEN
        SET msg = 'Review details.';
    END IF;
    SELECT msg AS Message, r.ID, r.ReviewTitle, r.Description, r.Rating FROM Review r
    WHERE IF(OprationType IN ('insert', 'update', 'delete', 'view'), r.ID = rid, r.IsTestimonial = 1 AND (r.ID = rid OR COALESCE(rid, 0) = 0))
    ORDER BY r.ID DESC;
    IF OprationType = 'delete' THEN
        DELETE FROM Review WHERE Review.ID = ReviewID;
    END IF;
END //
DELIMITER ;
