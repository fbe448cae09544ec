DELIMITER //
-- The caller reads no Result: any row is success and no row is 404, so a review that is not there answers no row.
CREATE OR REPLACE PROCEDURE sp_Admin_Testimonial(IN Opretion VARCHAR(100), IN ReviewID INT, IN ReviewTitle VARCHAR(500), IN Description VARCHAR(1000),
    IN Rating VARCHAR(100), IN OprationType VARCHAR(100))
BEGIN
    DECLARE rid INT DEFAULT ReviewID;
    DECLARE msg VARCHAR(100) DEFAULT 'Review list.';
    IF OprationType = 'insert' THEN
        INSERT INTO Review (ReviewTitle, Description, Rating, IsTestimonial) VALUES (ReviewTitle, Description, Rating, 1);
        SET rid = LAST_INSERT_ID(), msg = 'Review saved.';
    ELSEIF OprationType = 'update' THEN
        UPDATE Review r SET r.ReviewTitle = ReviewTitle, r.Description = Description, r.Rating = Rating WHERE r.ID = ReviewID AND r.IsTestimonial = 1;
        SET msg = 'Review updated.';
    ELSEIF OprationType = 'delete' THEN
        SET msg = 'Review deleted.';
    ELSEIF OprationType = 'view' THEN
        SET msg = 'Review details.';
    END IF;
    SELECT msg AS Message, r.ID, r.ReviewTitle, r.Description, r.Rating FROM Review r
    WHERE r.IsTestimonial = 1 AND (r.ID = rid OR (OprationType NOT IN ('insert', 'update', 'delete', 'view') AND COALESCE(rid, 0) = 0))
    ORDER BY r.ID DESC;
    IF OprationType = 'delete' THEN
        DELETE FROM Review WHERE Review.ID = ReviewID AND Review.IsTestimonial = 1;
    END IF;
END //
DELIMITER ;
