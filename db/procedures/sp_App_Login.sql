DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_Login(IN EmailID VARCHAR(100), IN Password VARCHAR(100), IN DeviceToken VARCHAR(1000), IN DeviceType VARCHAR(1000), IN Operation VARCHAR(1000))
proc: BEGIN
    DECLARE uid INT;
    DECLARE verified INT;
    SELECT u.ID, u.IsVerified INTO uid, verified FROM Users u
    WHERE u.Email = EmailID AND u.Password = Password AND u.IsActive = 1 LIMIT 1;
    IF uid IS NULL THEN
        SELECT 'Fail' AS Result, 'Invalid Email ID or Password.' AS Reason;
        LEAVE proc;
    END IF;
    IF verified = 0 THEN
        SELECT 'Fail' AS Result, 'Please verify your mobile number first.' AS Reason;
        LEAVE proc;
    END IF;
    UPDATE Users u SET u.DeviceToken = DeviceToken, u.DeviceType = DeviceType WHERE u.ID = uid;
    SELECT 'Success' AS Result, 'Login successful.' AS Reason, u.ID, u.UserName, u.MobileNo, DATE_FORMAT(u.DOB, '%Y-%m-%d') AS DOB,
        u.Email, u.CityName, u.LoginType, u.DossierPin,
        (SELECT s.Value FROM Settings s WHERE s.Name = 'AdminMobileNo') AS AdminMobileNo,
        u.ShareContact, u.DeviceType, u.IsReferCode, u.ProfileImage
    FROM Users u WHERE u.ID = uid;
    SELECT tb.ID FROM TourBooking tb
    WHERE tb.UserID = uid AND tb.IsActive = 1 AND tb.IsCancelled = 0 AND NOW() BETWEEN tb.DepartureDatetime AND tb.EndDate;
END //
DELIMITER ;
