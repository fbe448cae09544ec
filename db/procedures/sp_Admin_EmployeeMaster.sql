DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_EmployeeMaster(IN ID INT, IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN EmailID VARCHAR(100), IN Password VARCHAR(5000),
    IN Address VARCHAR(5000), IN AlternetEmailID VARCHAR(5000), IN MobileNo VARCHAR(100), IN CityID VARCHAR(100), IN ZipCode VARCHAR(100),
    IN SecurityQuestion VARCHAR(5000), IN SecurityAnswer VARCHAR(5000), IN RoleID VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100),
    IN DepartmetID VARCHAR(100), IN DesignationID VARCHAR(100), IN DOB VARCHAR(100), IN JoiningDate VARCHAR(100), IN DateofReleaving VARCHAR(100),
    IN IsLeft VARCHAR(100), IN BloodGroup VARCHAR(100), IN IsMarried VARCHAR(100), IN AnnivrsaryDate VARCHAR(100), IN Image VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Employee list.';
    DECLARE n INT DEFAULT 0;
    -- AdminProfileImageUpload sends only ID, Image and its own OperationType: set the picture of that employee
    IF Image IS NOT NULL AND FirstName IS NULL AND EmailID IS NULL AND IsActive IS NULL THEN
        SELECT COUNT(*) INTO n FROM Employee e WHERE e.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Employee not found.' AS Message;
            LEAVE proc;
        END IF;
        UPDATE Employee e SET e.Image = Image WHERE e.ID = ID;
        SELECT 'Success' AS Result, 'Image uploaded.' AS Message, e.ID, e.Image FROM Employee e WHERE e.ID = ID;
        LEAVE proc;
    END IF;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM Employee e WHERE e.EmailID = EmailID AND (OperationType = 'insert' OR e.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'Employee already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM Employee e WHERE e.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Employee not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO Employee (FirstName, LastName, EmailID, Password, Address, AlternateEmail, MobileNo, CityID, Pincode, SecurityQue, SecurityAns, RoleID,
            DepartmetID, DesignationID, DOB, JoiningDate, DateofReleaving, IsLeft, BloodGroup, IsMarried, AnnivrsaryDate, IsActive)
        VALUES (FirstName, LastName, EmailID, Password, Address, AlternetEmailID, MobileNo, NULLIF(CityID, ''), ZipCode, SecurityQuestion, SecurityAnswer,
            NULLIF(RoleID, ''), NULLIF(DepartmetID, ''), NULLIF(DesignationID, ''), CAST(NULLIF(DOB, '') AS DATE), CAST(NULLIF(JoiningDate, '') AS DATE),
            CAST(NULLIF(DateofReleaving, '') AS DATE), COALESCE(NULLIF(IsLeft, ''), 0), BloodGroup, COALESCE(NULLIF(IsMarried, ''), 0),
            CAST(NULLIF(AnnivrsaryDate, '') AS DATE), COALESCE(NULLIF(IsActive, ''), 1));
        SET msg = 'Employee saved.';
    ELSEIF OperationType = 'update' THEN
        -- a member left out of the request keeps its value; an empty password or security answer keeps the old one
        UPDATE Employee e SET e.FirstName = COALESCE(FirstName, e.FirstName), e.LastName = COALESCE(LastName, e.LastName), e.EmailID = COALESCE(EmailID, e.EmailID), e.Password = COALESCE(NULLIF(Password, ''), e.Password),
            e.Address = COALESCE(Address, e.Address), e.AlternateEmail = COALESCE(AlternetEmailID, e.AlternateEmail), e.MobileNo = COALESCE(MobileNo, e.MobileNo),
            e.CityID = IF(CityID IS NULL, e.CityID, NULLIF(CityID, '')), e.Pincode = COALESCE(ZipCode, e.Pincode),
            e.SecurityQue = COALESCE(SecurityQuestion, e.SecurityQue), e.SecurityAns = COALESCE(NULLIF(SecurityAnswer, ''), e.SecurityAns),
            e.RoleID = IF(RoleID IS NULL, e.RoleID, NULLIF(RoleID, '')), e.DepartmetID = COALESCE(DepartmetID, e.DepartmetID), e.DesignationID = COALESCE(DesignationID, e.DesignationID),
            e.DOB = IF(DOB IS NULL, e.DOB, CAST(NULLIF(DOB, '') AS DATE)), e.JoiningDate = IF(JoiningDate IS NULL, e.JoiningDate, CAST(NULLIF(JoiningDate, '') AS DATE)),
            e.DateofReleaving = IF(DateofReleaving IS NULL, e.DateofReleaving, CAST(NULLIF(DateofReleaving, '') AS DATE)),
            e.IsLeft = COALESCE(NULLIF(IsLeft, ''), e.IsLeft), e.BloodGroup = COALESCE(BloodGroup, e.BloodGroup), e.IsMarried = COALESCE(NULLIF(IsMarried, ''), e.IsMarried),
            e.AnnivrsaryDate = IF(AnnivrsaryDate IS NULL, e.AnnivrsaryDate, CAST(NULLIF(AnnivrsaryDate, '') AS DATE)),
            e.IsActive = COALESCE(NULLIF(IsActive, ''), e.IsActive)
        WHERE e.ID = ID;
        SET msg = 'Employee updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Employee deleted.';
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a view (or listing) with an ID gives that employee
    SELECT 'Success' AS Result, msg AS Message, e.ID, e.FirstName, e.LastName, e.EmailID, e.Password, e.Address, e.AlternateEmail, ci.CityName, e.MobileNo,
        e.Pincode, e.SecurityQue, e.SecurityAns, e.RoleID AS Role, e.IsActive, e.DepartmetID, e.DesignationID, DATE_FORMAT(e.DOB, '%Y-%m-%d') AS DOB,
        DATE_FORMAT(e.JoiningDate, '%Y-%m-%d') AS JoiningDate, DATE_FORMAT(e.DateofReleaving, '%Y-%m-%d') AS DateofReleaving, e.IsLeft, e.BloodGroup,
        e.IsMarried, DATE_FORMAT(e.AnnivrsaryDate, '%Y-%m-%d') AS AnnivrsaryDate
    FROM Employee e LEFT JOIN City ci ON ci.ID = e.CityID
    WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR e.ID = ID ORDER BY e.FirstName, e.LastName;
    IF OperationType = 'delete' THEN
        DELETE FROM Employee WHERE Employee.ID = ID;
    END IF;
END //
DELIMITER ;
