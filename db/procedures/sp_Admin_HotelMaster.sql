DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_HotelMaster(IN ID INT, IN Name VARCHAR(100), IN PackageID INT, IN DestinationID INT, IN Description VARCHAR(5000), IN Address VARCHAR(5000), IN Landmark VARCHAR(5000), IN CountryID INT, IN CityID INT, IN ZipCode VARCHAR(100), IN MobileNo VARCHAR(100), IN Website VARCHAR(100), IN Landline VARCHAR(100), IN Email VARCHAR(100), IN Rating INT, IN Star INT, IN FacilityID VARCHAR(1000), IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    -- FacilityID: comma list of Facility IDs, kept as HotelFacility rows. Two result sets: the hotels, then their pictures.
    DECLARE msg VARCHAR(100) DEFAULT 'Hotel list.';
    DECLARE rid INT DEFAULT 0;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM Hotel h WHERE h.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Hotel not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO Hotel (Name, PackageID, DestinationID, Description, Address, Landmark, CountryID, CityID, ZipCode, MobileNo, Website, Landline, Email, Rating, Star, IsActive)
        VALUES (Name, NULLIF(PackageID, 0), NULLIF(DestinationID, 0), Description, Address, Landmark, NULLIF(CountryID, 0), NULLIF(CityID, 0), ZipCode, MobileNo, Website,
            Landline, Email, COALESCE(Rating, 0), COALESCE(Star, 0), COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Hotel saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE Hotel h SET h.Name = COALESCE(NULLIF(Name, ''), h.Name), h.PackageID = NULLIF(PackageID, 0), h.DestinationID = NULLIF(DestinationID, 0),
            h.Description = Description, h.Address = Address, h.Landmark = Landmark, h.CountryID = NULLIF(CountryID, 0), h.CityID = NULLIF(CityID, 0),
            h.ZipCode = ZipCode, h.MobileNo = MobileNo, h.Website = Website, h.Landline = Landline, h.Email = Email, h.Rating = COALESCE(Rating, h.Rating),
            h.Star = COALESCE(Star, h.Star), h.IsActive = COALESCE(NULLIF(IsActive, ''), h.IsActive)
        WHERE h.ID = ID;
        SET msg = 'Hotel updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Hotel deleted.';
    END IF;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        IF OperationType = 'update' THEN
            DELETE FROM HotelFacility WHERE HotelFacility.HotelID = rid;
        END IF;
        INSERT INTO HotelFacility (HotelID, FacilityID)
        SELECT rid, f.ID FROM Facility f WHERE FIND_IN_SET(f.ID, REPLACE(COALESCE(FacilityID, ''), ' ', '')) > 0;
    END IF;
    SELECT 'Success' AS Result, msg AS Message, rid AS AutoID, h.ID, h.Name, COALESCE(h.PackageID, 0) AS PackageID, COALESCE(h.DestinationID, 0) AS DestinationID,
        h.Description, h.Address, h.Landmark, h.CountryID, COALESCE(h.CityID, 0) AS CityID, h.ZipCode, h.MobileNo, h.Website, h.Landline, h.Email,
        h.Rating, h.Star, (SELECT GROUP_CONCAT(hf.FacilityID ORDER BY hf.FacilityID) FROM HotelFacility hf WHERE hf.HotelID = h.ID AND hf.IsActive = 1) AS FacilityID,
        h.IsActive
    FROM Hotel h
    WHERE (rid > 0 AND h.ID = rid)
       OR (rid = 0 AND (COALESCE(ID, 0) = 0 OR h.ID = ID) AND (COALESCE(DestinationID, 0) = 0 OR h.DestinationID = DestinationID)
           AND (COALESCE(PackageID, 0) = 0 OR h.PackageID = PackageID))
    ORDER BY h.Name, h.ID;
    SELECT i.ID, i.HotelID, i.IsMain, i.Image, i.Title, i.AltTag, i.TitleTag
    FROM HotelImage i JOIN Hotel h ON h.ID = i.HotelID
    WHERE (rid > 0 AND h.ID = rid)
       OR (rid = 0 AND (COALESCE(ID, 0) = 0 OR h.ID = ID) AND (COALESCE(DestinationID, 0) = 0 OR h.DestinationID = DestinationID)
           AND (COALESCE(PackageID, 0) = 0 OR h.PackageID = PackageID))
    ORDER BY i.HotelID, i.IsMain DESC, i.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM HotelFacility WHERE HotelFacility.HotelID = ID;
        DELETE FROM Hotel WHERE Hotel.ID = ID;
    END IF;
END //
DELIMITER ;
