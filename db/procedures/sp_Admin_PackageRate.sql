DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_PackageRate(IN ID INT, IN PackageID INT, IN CurrencyID VARCHAR(100), IN PersonType INT, IN Rate INT, IN FromDate VARCHAR(5000), IN ToDate VARCHAR(5000), IN Childrate_bed INT, IN Childrate INT, IN Infant INT, IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    -- FromDate / ToDate: 'YYYY-MM-DD', '' = open
    DECLARE msg VARCHAR(100) DEFAULT 'Package rate list.';
    DECLARE rid INT DEFAULT 0;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM PackageRate r WHERE r.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Package rate not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO PackageRate (PackageID, CurrencyID, PersonType, Rate, FromDate, ToDate, Childrate_bed, ChildRate, Infant, IsActive)
        VALUES (NULLIF(PackageID, 0), COALESCE(NULLIF(NULLIF(CurrencyID, ''), '0'), 1), NULLIF(PersonType, 0), COALESCE(Rate, 0), CAST(NULLIF(FromDate, '') AS DATE), CAST(NULLIF(ToDate, '') AS DATE),
            COALESCE(Childrate_bed, 0), COALESCE(Childrate, 0), COALESCE(Infant, 0), COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'Package rate saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE PackageRate r SET r.PackageID = NULLIF(PackageID, 0), r.CurrencyID = COALESCE(NULLIF(NULLIF(CurrencyID, ''), '0'), r.CurrencyID), r.PersonType = NULLIF(PersonType, 0),
            r.Rate = COALESCE(Rate, 0), r.FromDate = CAST(NULLIF(FromDate, '') AS DATE), r.ToDate = CAST(NULLIF(ToDate, '') AS DATE),
            r.Childrate_bed = COALESCE(Childrate_bed, 0), r.ChildRate = COALESCE(Childrate, 0), r.Infant = COALESCE(Infant, 0), r.IsActive = COALESCE(NULLIF(IsActive, ''), r.IsActive)
        WHERE r.ID = ID;
        SET msg = 'Package rate updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'Package rate deleted.';
    END IF;
    SELECT 'Success' AS Result, msg AS Message, rid AS AutoID, r.ID, COALESCE(r.PackageID, 0) AS PackageID, COALESCE(r.CurrencyID, 0) AS CurrencyID,
        COALESCE(r.PersonType, 0) AS PersonType, CAST(r.Rate AS SIGNED) AS Rate,
        COALESCE(DATE_FORMAT(r.FromDate, '%Y-%m-%d'), '') AS From_date, COALESCE(DATE_FORMAT(r.ToDate, '%Y-%m-%d'), '') AS To_date,
        CAST(r.Childrate_bed AS SIGNED) AS Childrate_bed, CAST(r.ChildRate AS SIGNED) AS Childrate, CAST(r.Infant AS SIGNED) AS Infate, r.IsActive,
        p.PackageName, pt.PersonTypeName, c.CurrencyName
    FROM PackageRate r
    LEFT JOIN Package p ON p.ID = r.PackageID
    LEFT JOIN PersonType pt ON pt.ID = r.PersonType
    LEFT JOIN Currency c ON c.ID = r.CurrencyID
    WHERE (rid > 0 AND r.ID = rid) OR (rid = 0 AND (COALESCE(PackageID, 0) = 0 OR r.PackageID = PackageID))
    ORDER BY p.PackageName, r.FromDate, r.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM PackageRate WHERE PackageRate.ID = ID;
    END IF;
END //
DELIMITER ;
