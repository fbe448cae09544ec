DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_Package(IN ID INT, IN DestinationID INT, IN PackageName VARCHAR(200), IN Day INT, IN Night INT, IN Description VARCHAR(5000), IN Notes VARCHAR(5000), IN IsDiscount INT, IN Discount INT, IN IsRupees INT, IN FacilityID VARCHAR(1000), IN UserID INT, IN IsCustomize INT, IN IsFixedDate INT, IN IsGroupPackage INT, IN MinAmountPaid INT, IN FixedDate VARCHAR(5000), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    -- FacilityID: comma list of Facility IDs, kept as PackageFacility rows; FixedDate: comma list of 'YYYY-MM-DD' departure dates
    DECLARE msg VARCHAR(100) DEFAULT 'Package list.';
    DECLARE rid INT DEFAULT 0;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        IF EXISTS (SELECT 1 FROM Package p WHERE p.PackageName = PackageName AND (OperationType = 'insert' OR p.ID <> ID)) THEN
            SELECT 'Fail' AS Result, 'Package already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM Package p WHERE p.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Package not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO Package (DestinationID, PackageName, Day, Night, Description, Notes, IsDiscount, Discount, IsRupees, UserID, IsCustomize, IsFixedDate, FixedDate, IsGroupPackage, MinAmountPaid, IsActive)
        VALUES (NULLIF(DestinationID, 0), PackageName, COALESCE(Day, 0), COALESCE(Night, 0), Description, Notes, COALESCE(IsDiscount, 0), COALESCE(Discount, 0), COALESCE(IsRupees, 0),
            NULLIF(UserID, 0), COALESCE(IsCustomize, 0), COALESCE(IsFixedDate, 0), FixedDate, COALESCE(IsGroupPackage, 0), COALESCE(MinAmountPaid, 0), COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Package saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE Package p SET p.DestinationID = NULLIF(DestinationID, 0), p.PackageName = PackageName, p.Day = COALESCE(Day, p.Day), p.Night = COALESCE(Night, p.Night),
            p.Description = Description, p.Notes = Notes, p.IsDiscount = COALESCE(IsDiscount, p.IsDiscount), p.Discount = COALESCE(Discount, p.Discount),
            p.IsRupees = COALESCE(IsRupees, p.IsRupees), p.UserID = COALESCE(NULLIF(UserID, 0), p.UserID), p.IsCustomize = COALESCE(IsCustomize, p.IsCustomize),
            p.IsFixedDate = COALESCE(IsFixedDate, p.IsFixedDate), p.FixedDate = FixedDate, p.IsGroupPackage = COALESCE(IsGroupPackage, p.IsGroupPackage),
            p.MinAmountPaid = COALESCE(MinAmountPaid, p.MinAmountPaid), p.IsActive = COALESCE(NULLIF(IsActive, ''), p.IsActive)
        WHERE p.ID = ID;
        SET msg = 'Package updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Package deleted.';
    END IF;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        IF OperationType = 'update' THEN
            DELETE FROM PackageFacility WHERE PackageFacility.PackageID = rid;
        END IF;
        INSERT INTO PackageFacility (PackageID, FacilityID)
        SELECT rid, f.ID FROM Facility f WHERE FIND_IN_SET(f.ID, REPLACE(COALESCE(FacilityID, ''), ' ', '')) > 0;
    END IF;
    SELECT 'Success' AS Result, msg AS Message, rid AS AutoID, p.ID, COALESCE(p.DestinationID, 0) AS DestinationID, d.DestinationName, p.PackageName,
        p.Day, p.Night, p.Description, p.Notes, p.IsDiscount, CAST(p.Discount AS SIGNED) AS Discount, p.IsRupees,
        (SELECT GROUP_CONCAT(pf.FacilityID ORDER BY pf.FacilityID) FROM PackageFacility pf WHERE pf.PackageID = p.ID AND pf.IsActive = 1) AS FacilityID,
        COALESCE(p.UserID, 0) AS UserID, p.IsCustomize, p.IsFixedDate, COALESCE(p.FixedDate, '') AS FixedDate, p.IsGroupPackage,
        CAST(p.MinAmountPaid AS SIGNED) AS MinAmountPaid, p.IsActive
    FROM Package p LEFT JOIN Destination d ON d.ID = p.DestinationID
    WHERE (rid > 0 AND p.ID = rid)
       OR (rid = 0 AND (COALESCE(ID, 0) = 0 OR p.ID = ID) AND (COALESCE(DestinationID, 0) = 0 OR p.DestinationID = DestinationID))
    ORDER BY p.PackageName;
    IF OperationType = 'delete' THEN
        DELETE FROM PackageFacility WHERE PackageFacility.PackageID = ID;
        DELETE FROM Package WHERE Package.ID = ID;
    END IF;
END //
DELIMITER ;
