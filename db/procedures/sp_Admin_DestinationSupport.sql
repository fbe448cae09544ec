DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_DestinationSupport(IN ID INT, IN DestinationID INT, IN SupportName VARCHAR(100), IN MobileNo VARCHAR(100), IN EmailID VARCHAR(5000), IN CityID INT, IN PackageID INT, IN Remakrs VARCHAR(1000), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Support list.';
    DECLARE rid INT DEFAULT 0;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM DestinationSupport s WHERE s.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Support not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO DestinationSupport (DestinationID, PackageID, CityID, SupportName, MobileNo, Email, Remarks, IsActive)
        VALUES (NULLIF(DestinationID, 0), NULLIF(PackageID, 0), NULLIF(CityID, 0), SupportName, MobileNo, EmailID, Remakrs, COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Support saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE DestinationSupport s SET s.DestinationID = NULLIF(DestinationID, 0), s.PackageID = NULLIF(PackageID, 0), s.CityID = NULLIF(CityID, 0),
            s.SupportName = SupportName, s.MobileNo = MobileNo, s.Email = EmailID, s.Remarks = Remakrs, s.IsActive = COALESCE(NULLIF(IsActive, ''), s.IsActive)
        WHERE s.ID = ID;
        SET msg = 'Support updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Support deleted.';
    END IF;
    SELECT 'Success' AS Result, msg AS Message, rid AS AutoID, s.ID, s.SupportName, s.MobileNo, s.Email, s.Remarks,
        s.PackageID, p.PackageName, s.DestinationID, d.DestinationName, co.ID AS CountryID, co.CountryName,
        COALESCE(st.ID, 0) AS StateID, st.StateName, COALESCE(s.CityID, 0) AS CityID, c.CityName, s.IsActive
    FROM DestinationSupport s
    LEFT JOIN Package p ON p.ID = s.PackageID
    LEFT JOIN Destination d ON d.ID = s.DestinationID
    LEFT JOIN City c ON c.ID = s.CityID
    LEFT JOIN State st ON st.ID = c.StateID
    LEFT JOIN Country co ON co.ID = st.CountryID
    WHERE (rid > 0 AND s.ID = rid)
       OR (rid = 0 AND (COALESCE(DestinationID, 0) = 0 OR s.DestinationID = DestinationID) AND (COALESCE(PackageID, 0) = 0 OR s.PackageID = PackageID))
    ORDER BY s.SupportName;
    IF OperationType = 'delete' THEN
        DELETE FROM DestinationSupport WHERE DestinationSupport.ID = ID;
    END IF;
END //
DELIMITER ;
