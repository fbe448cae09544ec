DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_ForgotPassowrd(IN Email VARCHAR(100))
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM Employee e WHERE e.EmailID = Email AND e.IsActive = 1 AND e.Password <> '') THEN
        SELECT 'Fail' AS Result, 'Email ID is not registered.' AS Reason;
        LEAVE proc;
    END IF;
    SELECT 'Success' AS Result, 'Your password has been sent to your registered mobile number and email.' AS Reason,
        e.MobileNo AS Mobileno, e.Password
    FROM Employee e WHERE e.EmailID = Email AND e.IsActive = 1;
    SELECT IF(t.IsSMS = 1, t.SMSText, '') AS SMSText, COALESCE(t.SubjectName, '') AS SubjectName, COALESCE(t.IsEmail, 0) AS IsEmail, COALESCE(t.EmailText, '') AS EmailText
    FROM (SELECT 1) x LEFT JOIN NotificationTemplate t ON t.EventName = 'AgentForgotPassword' AND t.IsActive = 1;
END //
DELIMITER ;
