DELIMITER //
-- ID is the app user; Type (the RequestType) is taken and not used. The passwords arrive as EncryptLogin cipher text.
CREATE OR REPLACE PROCEDURE sp_App_ChangePassword(IN ID VARCHAR(100), IN OldPassword VARCHAR(100), IN NewPassword VARCHAR(100), IN ConfirmPassword VARCHAR(100), IN Type INT)
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = ID AND u.IsActive = 1) THEN
        SELECT 'Fail' AS Result, 'User not found.' AS Reason;
        LEAVE proc;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = ID AND u.Password = OldPassword) THEN
        SELECT 'Fail' AS Result, 'Old Password is incorrect.' AS Reason;
        LEAVE proc;
    END IF;
    IF NewPassword <> ConfirmPassword THEN
        SELECT 'Fail' AS Result, 'New Password and Confirm Password do not match.' AS Reason;
        LEAVE proc;
    END IF;
    UPDATE Users u SET u.Password = NewPassword WHERE u.ID = ID;
    SELECT 'Success' AS Result, 'Password changed successfully.' AS Reason, u.MobileNo AS Mobileno, u.Password, u.UserName, u.Email
    FROM Users u WHERE u.ID = ID;
    SELECT m.ID, m.PageKey, m.MetaTitle, m.MetaKeywords, m.MetaDescription, m.PageURL FROM WebMetaKeyword m WHERE m.PageKey = 'ChangePassword' AND m.IsActive = 1;
    SELECT COALESCE((SELECT b.BannerImage FROM Banner b WHERE b.BannerKey = 'ChangePassword' AND b.IsActive = 1 ORDER BY b.ID DESC LIMIT 1), '') AS Image;
    SELECT IF(t.IsSMS = 1, t.SMSText, '') AS SMSText, COALESCE(t.SubjectName, '') AS SubjectName, COALESCE(t.IsEmail, 0) AS IsEmail, COALESCE(t.EmailText, '') AS EmailText
    FROM (SELECT 1) x LEFT JOIN NotificationTemplate t ON t.EventName = 'ChangePassword' AND t.IsActive = 1;
END //
DELIMITER ;
