DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_CashbackManagement(IN ID INT, IN Name VARCHAR(100), IN CashBackValueType INT, IN CashBackValue INT, IN MaxCashBackValue INT,
    IN ReDimDays INT, IN MinPackageAmount INT, IN FromDate VARCHAR(100), IN ToDate VARCHAR(100), IN OperationType VARCHAR(100), IN IsActive INT)
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Cashback list.';
    DECLARE n INT DEFAULT 0;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        SELECT COUNT(*) INTO n FROM Cashback c WHERE c.Name = Name AND (OperationType = 'insert' OR c.ID <> ID);
        IF n > 0 THEN
            SELECT 'Fail' AS Result, 'Cashback already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM Cashback c WHERE c.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Cashback not found.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO Cashback (Name, CashBackValueType, CashBackValue, MaxCashBackValue, ReDimDays, MinPackageAmount, FromDate, ToDate, IsActive)
        VALUES (Name, COALESCE(CashBackValueType, 0), COALESCE(CashBackValue, 0), COALESCE(MaxCashBackValue, 0), COALESCE(ReDimDays, 0),
            COALESCE(MinPackageAmount, 0), CAST(NULLIF(FromDate, '') AS DATE), CAST(NULLIF(ToDate, '') AS DATE), COALESCE(IsActive, 1));
        SET msg = 'Cashback saved.';
    ELSEIF OperationType = 'update' THEN
        -- a member left out of the request keeps its value
        UPDATE Cashback c SET c.Name = COALESCE(NULLIF(Name, ''), c.Name), c.CashBackValueType = COALESCE(CashBackValueType, c.CashBackValueType),
            c.CashBackValue = COALESCE(CashBackValue, c.CashBackValue), c.MaxCashBackValue = COALESCE(MaxCashBackValue, c.MaxCashBackValue),
            c.ReDimDays = COALESCE(ReDimDays, c.ReDimDays), c.MinPackageAmount = COALESCE(MinPackageAmount, c.MinPackageAmount),
            c.FromDate = IF(FromDate IS NULL, c.FromDate, CAST(NULLIF(FromDate, '') AS DATE)), c.ToDate = IF(ToDate IS NULL, c.ToDate, CAST(NULLIF(ToDate, '') AS DATE)),
            c.IsActive = COALESCE(IsActive, c.IsActive)
        WHERE c.ID = ID;
        SET msg = 'Cashback updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Cashback deleted.';
    END IF;
    -- after an insert or update the whole list, after a delete the deleted row; a listing or view with an ID gives that row
    SELECT 'Success' AS Result, msg AS Message, c.ID, c.Name, c.CashBackValueType, CAST(c.CashBackValue AS SIGNED) AS CashBackValue,
        CAST(c.MaxCashBackValue AS SIGNED) AS MaxCashBackValue, c.ReDimDays, CAST(c.MinPackageAmount AS SIGNED) AS MinPackageAmount,
        DATE_FORMAT(c.FromDate, '%Y-%m-%d') AS FromDate, DATE_FORMAT(c.ToDate, '%Y-%m-%d') AS ToDate, c.IsActive
    FROM Cashback c
    WHERE OperationType IN ('insert', 'update') OR IFNULL(ID, 0) = 0 OR c.ID = ID ORDER BY c.ID DESC;
    IF OperationType = 'delete' THEN
        DELETE FROM Cashback WHERE Cashback.ID = ID;
    END IF;
END //
DELIMITER ;
