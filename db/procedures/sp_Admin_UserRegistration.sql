DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_UserRegistration(IN OperationType VARCHAR(100), IN ID VARCHAR(100), IN FirstName VARCHAR(100), IN LastName VARCHAR(100),
    IN EmailID VARCHAR(100), IN Password VARCHAR(100), IN Address1 VARCHAR(100), IN Address2 VARCHAR(100), IN CityName VARCHAR(100), IN Pincode VARCHAR(100),
    IN MobileNo VARCHAR(100), IN Landline VARCHAR(100), IN OfficeAddress1 VARCHAR(100), IN OfficeAddress2 VARCHAR(100), IN OfficeCity VARCHAR(100),
    IN OfficePincode VARCHAR(100), IN TypeofMeal VARCHAR(100), IN SeatPreference VARCHAR(100), IN DOB VARCHAR(100), IN Anniversary VARCHAR(100),
    IN MyInterest VARCHAR(100), IN Others VARCHAR(100), IN Alergy VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'User list.';
    DECLARE n INT DEFAULT 0;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM Users u WHERE u.Email = EmailID AND (OperationType = 'insert' OR u.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'Email already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM Users u WHERE u.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'User not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        -- entered by the admin: no verification code to wait for
        INSERT INTO Users (UserName, FirstName, LastName, Email, Password, Address1, Address2, CityName, Pincode, MobileNo, Landline, OfficeAddress1,
            OfficeAddress2, OfficeCity, OfficePincode, TypeofMeal, SeatPreference, DOB, Anniversary, MyInterest, Others, Alergy, IsVerified, IsActive)
        VALUES (CONCAT_WS(' ', FirstName, NULLIF(LastName, '')), FirstName, LastName, EmailID, Password, Address1, Address2, CityName, Pincode, MobileNo, Landline,
            OfficeAddress1, OfficeAddress2, OfficeCity, OfficePincode, TypeofMeal, SeatPreference, CAST(NULLIF(DOB, '') AS DATE),
            CAST(NULLIF(Anniversary, '') AS DATE), MyInterest, Others, Alergy, 1, COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'User saved.';
    ELSEIF OperationType = 'update' THEN
        -- a member left out of the request keeps its value; an empty password keeps the old one
        UPDATE Users u SET u.FirstName = COALESCE(FirstName, u.FirstName), u.LastName = COALESCE(LastName, u.LastName),
            u.UserName = CONCAT_WS(' ', COALESCE(FirstName, u.FirstName), NULLIF(COALESCE(LastName, u.LastName), '')),
            u.Email = COALESCE(NULLIF(EmailID, ''), u.Email), u.Password = COALESCE(NULLIF(Password, ''), u.Password),
            u.Address1 = COALESCE(Address1, u.Address1), u.Address2 = COALESCE(Address2, u.Address2), u.CityName = COALESCE(CityName, u.CityName),
            u.Pincode = COALESCE(Pincode, u.Pincode), u.MobileNo = COALESCE(NULLIF(MobileNo, ''), u.MobileNo), u.Landline = COALESCE(Landline, u.Landline),
            u.OfficeAddress1 = COALESCE(OfficeAddress1, u.OfficeAddress1), u.OfficeAddress2 = COALESCE(OfficeAddress2, u.OfficeAddress2),
            u.OfficeCity = COALESCE(OfficeCity, u.OfficeCity), u.OfficePincode = COALESCE(OfficePincode, u.OfficePincode),
            u.TypeofMeal = COALESCE(TypeofMeal, u.TypeofMeal), u.SeatPreference = COALESCE(SeatPreference, u.SeatPreference),
            u.DOB = IF(DOB IS NULL, u.DOB, CAST(NULLIF(DOB, '') AS DATE)), u.Anniversary = IF(Anniversary IS NULL, u.Anniversary, CAST(NULLIF(Anniversary, '') AS DATE)),
            u.MyInterest = COALESCE(MyInterest, u.MyInterest), u.Others = COALESCE(Others, u.Others), u.Alergy = COALESCE(Alergy, u.Alergy),
            u.IsActive = COALESCE(NULLIF(IsActive, ''), u.IsActive)
        WHERE u.ID = ID;
        SET msg = 'User updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'User deleted.';
    END IF;
    -- UsersRegistrations reads Rows[0] without a count check: an empty answer is a Fail row
    SELECT COUNT(*) INTO n FROM Users u WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR u.ID = ID;
    IF n = 0 THEN
        SELECT 'Fail' AS Result, 'No data found' AS Message;
        LEAVE proc;
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing or view with an ID gives that row
    SELECT 'Success' AS Result, msg AS Message, u.ID, COALESCE(u.FirstName, u.UserName) AS FirstName, u.LastName, u.Email, u.Password, u.Address1, u.Address2,
        u.CityName, u.Pincode, u.MobileNo, u.Landline, u.OfficeAddress1, u.OfficeAddress2, u.OfficeCity, u.OfficePincode, u.TypeofMeal, u.SeatPreference,
        DATE_FORMAT(u.DOB, '%Y-%m-%d') AS DOB, DATE_FORMAT(u.Anniversary, '%Y-%m-%d') AS Anniversary, u.MyInterest, u.Others, u.Alergy, u.ProfileImage, u.IsActive
    FROM Users u
    WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR u.ID = ID ORDER BY u.ID DESC;
    IF OperationType = 'delete' THEN
        DELETE FROM Users WHERE Users.ID = ID;
    END IF;
END //
DELIMITER ;
