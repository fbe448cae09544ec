DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_ProfileImageUpload(IN UserID INT, IN ImageName VARCHAR(100))
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = UserID) THEN
        SELECT 'Fail' AS Result, 'User not found.' AS Message;
        LEAVE proc;
    END IF;
    UPDATE Users u SET u.ProfileImage = ImageName WHERE u.ID = UserID;
    SELECT 'Success' AS Result, 'Profile image uploaded.' AS Message, u.ProfileImage FROM Users u WHERE u.ID = UserID;
END //
DELIMITER ;
