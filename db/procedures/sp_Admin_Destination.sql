DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_Destination(IN ID INT, IN TourTypeID INT, IN TourCategory VARCHAR(100), IN CountryID VARCHAR(100), IN DestinationName VARCHAR(5000), IN BestTimeToVisit VARCHAR(5000), IN Description VARCHAR(5000), IN HotelID VARCHAR(100), IN Document VARCHAR(5000), IN IsCustomize INT, IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Destination list.';
    DECLARE rid INT DEFAULT COALESCE(ID, 0);
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        IF EXISTS (SELECT 1 FROM Destination d WHERE d.DestinationName = DestinationName AND (OperationType = 'insert' OR d.ID <> ID)) THEN
            SELECT 'Fail' AS Result, 'Destination already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM Destination d WHERE d.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Destination not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO Destination (DestinationName, TourTypeID, CategoryID, CountryID, HotelID, BestTimeToVisit, Description, DestinationDocument, IsCustomize, IsActive)
        VALUES (DestinationName, NULLIF(TourTypeID, 0), TourCategory, CountryID, HotelID, BestTimeToVisit, Description, Document, COALESCE(IsCustomize, 0), COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Destination saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE Destination d SET d.DestinationName = DestinationName, d.TourTypeID = NULLIF(TourTypeID, 0), d.CategoryID = TourCategory,
            d.CountryID = CountryID, d.HotelID = HotelID, d.BestTimeToVisit = BestTimeToVisit, d.Description = Description,
            d.DestinationDocument = COALESCE(Document, d.DestinationDocument), d.IsCustomize = COALESCE(IsCustomize, d.IsCustomize),
            d.IsActive = COALESCE(NULLIF(IsActive, ''), d.IsActive)
        WHERE d.ID = ID;
        SET msg = 'Destination updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Destination deleted.';
    END IF;
    SELECT 'Success' AS Result, msg AS Message, rid AS AutoID, d.ID, d.DestinationName, d.Description, d.CategoryID,
        t.Name AS TourType, d.TourTypeID, d.CountryID, d.HotelID, d.BestTimeToVisit, d.IsCustomize, d.IsActive
    FROM Destination d LEFT JOIN TourType t ON t.ID = d.TourTypeID
    WHERE rid = 0 OR d.ID = rid ORDER BY d.DestinationName;
    IF OperationType = 'delete' THEN
        DELETE FROM Destination WHERE Destination.ID = ID;
    END IF;
END //
DELIMITER ;
