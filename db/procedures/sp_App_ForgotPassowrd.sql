DELIMITER //
-- Type (the RequestType) is taken and not used: the reply carries the password and the dossier PIN alike.
CREATE OR REPLACE PROCEDURE sp_App_ForgotPassowrd(IN Email VARCHAR(100), IN Type INT)
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.Email = Email AND u.IsActive = 1 AND u.Password <> '') THEN
        SELECT 'Fail' AS Result, 'Email ID is not registered.' AS Reason;
        LEAVE proc;
    END IF;
    SELECT 'Success' AS Result, 'Your password has been sent to your registered mobile number and email.' AS Reason,
        u.DossierPin, u.MobileNo AS Mobileno, u.Password, u.UserName
    FROM Users u WHERE u.Email = Email AND u.IsActive = 1 LIMIT 1;
    SELECT IF(t.IsSMS = 1, t.SMSText, '') AS SMSText, COALESCE(t.SubjectName, '') AS SubjectName, COALESCE(t.IsEmail, 0) AS IsEmail, COALESCE(t.EmailText, '') AS EmailText
    FROM (SELECT 1) x LEFT JOIN NotificationTemplate t ON t.EventName = 'ForgotPassword' AND t.IsActive = 1;
END //
DELIMITER ;
