DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_DossierPinRequest(IN UserID VARCHAR(100), IN Opretion VARCHAR(100))
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = UserID AND u.IsActive = 1) THEN
        SELECT 'Fail' AS Result, 'User not found.' AS Reason;
        LEAVE proc;
    END IF;
    -- the user keeps one PIN: made at the first request (no leading zero, as the reply carries it as a number), sent again later
    UPDATE Users u SET u.DossierPin = COALESCE(u.DossierPin, FLOOR(1000 + RAND() * 9000)) WHERE u.ID = UserID;
    SELECT 'Success' AS Result, 'Your dossier PIN has been sent to your registered mobile number and email.' AS Reason,
        u.DossierPin, u.MobileNo AS Mobileno, u.UserName, u.Email
    FROM Users u WHERE u.ID = UserID;
    SELECT IF(t.IsSMS = 1, t.SMSText, '') AS SMSText, COALESCE(t.SubjectName, '') AS SubjectName, COALESCE(t.IsEmail, 0) AS IsEmail, COALESCE(t.EmailText, '') AS EmailText
    FROM (SELECT 1) x LEFT JOIN NotificationTemplate t ON t.EventName = 'DossierPin' AND t.IsActive = 1;
END //
DELIMITER ;
