DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_RegisterUserVerificationCode(IN Operation VARCHAR(100), IN UserName VARCHAR(100), IN Email VARCHAR(100),
    IN Password VARCHAR(100), IN MobileNo VARCHAR(100), IN DeviceToken VARCHAR(500), IN DeviceType INT, IN UniquieKey VARCHAR(100),
    IN LoginType INT, IN UserID VARCHAR(100), IN VerificationCode VARCHAR(100))
proc: BEGIN
    DECLARE uid INT;
    DECLARE code VARCHAR(20) DEFAULT CAST(FLOOR(100000 + RAND() * 900000) AS CHAR);
    DECLARE msg VARCHAR(100) DEFAULT 'Verification code sent.';
    IF Operation = 'RegistrationVerification' OR Operation = 'RegistrationVerificationFB' THEN
        IF Operation = 'RegistrationVerificationFB' THEN
            SELECT u.ID INTO uid FROM Users u WHERE u.UniqueKey = UniquieKey AND u.LoginType = LoginType LIMIT 1;
        END IF;
        IF uid IS NULL THEN
            IF EXISTS (SELECT 1 FROM Users u WHERE u.Email = Email) THEN
                SELECT 'Fail' AS Result, 'Email ID already exists.' AS Message;
                LEAVE proc;
            END IF;
            INSERT INTO Users (UserName, Email, Password, MobileNo, DeviceToken, DeviceType, LoginType, UniqueKey, VerificationCode, IsVerified)
            VALUES (UserName, Email, Password, MobileNo, DeviceToken, DeviceType, COALESCE(LoginType, 0), UniquieKey, code, 0);
            SET uid = LAST_INSERT_ID(), msg = 'Registration successful. Verification code sent.';
        ELSE
            UPDATE Users u SET u.VerificationCode = code, u.DeviceToken = DeviceToken, u.DeviceType = DeviceType WHERE u.ID = uid;
        END IF;
    ELSEIF Operation = 'CheckVerificationCode' OR Operation = 'ResendVerificationCode' THEN
        SELECT u.ID INTO uid FROM Users u WHERE u.ID = UserID AND u.IsActive = 1;
        IF uid IS NULL THEN
            SELECT 'Fail' AS Result, 'User not found.' AS Message;
            LEAVE proc;
        END IF;
        IF Operation = 'ResendVerificationCode' THEN
            UPDATE Users u SET u.VerificationCode = code WHERE u.ID = uid;
        ELSE
            IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = uid AND u.VerificationCode = VerificationCode) THEN
                SELECT 'Fail' AS Result, 'Invalid verification code.' AS Message;
                LEAVE proc;
            END IF;
            UPDATE Users u SET u.IsVerified = 1 WHERE u.ID = uid;
            SELECT 'Success' AS Result, 'Verification successful.' AS Message, u.ID, u.UserName, u.MobileNo, DATE_FORMAT(u.DOB, '%Y-%m-%d') AS DOB,
                u.Email, u.CityName, u.LoginType, u.DossierPin,
                (SELECT s.Value FROM Settings s WHERE s.Name = 'AdminMobileNo') AS AdminMobileNo,
                u.ShareContact, u.DeviceType, u.IsReferCode, u.ProfileImage
            FROM Users u WHERE u.ID = uid;
            SELECT tb.ID FROM TourBooking tb
            WHERE tb.UserID = uid AND tb.IsActive = 1 AND tb.IsCancelled = 0 AND NOW() BETWEEN tb.DepartureDatetime AND tb.EndDate;
            SELECT IF(t.IsSMS = 1, REPLACE(t.SMSText, '{%UserName%}', u.UserName), '') AS SMS
            FROM Users u LEFT JOIN NotificationTemplate t ON t.EventName = 'Welcome' AND t.IsActive = 1 WHERE u.ID = uid;
            SELECT COALESCE(t.SubjectName, '') AS SubjectName, COALESCE(t.IsEmail, 0) AS IsEmail, COALESCE(t.EmailText, '') AS EmailText
            FROM (SELECT 1) x LEFT JOIN NotificationTemplate t ON t.EventName = 'Welcome' AND t.IsActive = 1;
            LEAVE proc;
        END IF;
    ELSE
        SELECT 'Fail' AS Result, 'Unknown operation.' AS Message;
        LEAVE proc;
    END IF;
    -- a new verification code: the status row, the SMS and the mail carrying it (the mail body in Email, its recipient in EmailID)
    SELECT 'Success' AS Result, msg AS Message, u.ID, u.MobileNo FROM Users u WHERE u.ID = uid;
    SELECT IF(t.IsSMS = 1, REPLACE(REPLACE(t.SMSText, '{%VerificationCode%}', u.VerificationCode), '{%UserName%}', u.UserName), '') AS SMS
    FROM Users u LEFT JOIN NotificationTemplate t ON t.EventName = 'Registration' AND t.IsActive = 1 WHERE u.ID = uid;
    SELECT COALESCE(t.IsEmail, 0) AS IsEmail, REPLACE(REPLACE(COALESCE(t.EmailText, ''), '{%VerificationCode%}', u.VerificationCode), '{%UserName%}', u.UserName) AS Email,
        COALESCE(t.SubjectName, '') AS SubjectName, u.Email AS EmailID
    FROM Users u LEFT JOIN NotificationTemplate t ON t.EventName = 'Registration' AND t.IsActive = 1 WHERE u.ID = uid;
END //
DELIMITER ;
