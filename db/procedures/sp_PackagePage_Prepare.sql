DELIMITER //
CREATE OR REPLACE PROCEDURE sp_PackagePage_Prepare(IN pid INT, OUT best INT)
BEGIN
    -- For sp_App_PackageDetails, sp_Web_PackageDetails and sp_App_Package: tmp_rate (the rate of each rate type), best (the lowest of them), tmp_hotel (the hotels by day).
    DROP TEMPORARY TABLE IF EXISTS tmp_rate, tmp_hotel;
    CREATE TEMPORARY TABLE tmp_rate AS
    SELECT r.ID, ROW_NUMBER() OVER (PARTITION BY r.PackageRateTypeID, r.PersonType
        ORDER BY (COALESCE(r.FromDate, CURDATE()) <= CURDATE()) DESC, r.FromDate, r.Rate) AS rn
    FROM PackageRate r WHERE r.PackageID = pid AND r.IsActive = 1 AND (r.ToDate IS NULL OR r.ToDate >= CURDATE());
    DELETE FROM tmp_rate WHERE rn > 1;
    SET best = (SELECT r.ID FROM tmp_rate t JOIN PackageRate r ON r.ID = t.ID ORDER BY r.Rate, r.ID LIMIT 1);
    CREATE TEMPORARY TABLE tmp_hotel AS
    SELECT pi.Day, pi.HotelID FROM PackageItinerary pi WHERE pi.PackageID = pid AND pi.IsActive = 1 AND pi.HotelID IS NOT NULL
    UNION ALL
    SELECT NULL, h.ID FROM Hotel h WHERE h.PackageID = pid AND NOT EXISTS (SELECT 1 FROM PackageItinerary x WHERE x.PackageID = pid AND x.HotelID = h.ID);
END //
DELIMITER ;
