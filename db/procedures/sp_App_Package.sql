DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_Package(IN Opretion VARCHAR(100), IN UserID VARCHAR(100), IN PackageID VARCHAR(100))
proc: BEGIN
    -- Opretion 'PackageRate' (the app's order form): T0 the package's rate, chosen and priced as sp_App_PackageDetails T0 does, T1 the user's wallet, T2-T4 the CGST, SGST and IGST percentages.
    -- T0 is empty for an unknown or inactive package.
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    DECLARE uid INT DEFAULT IF(UserID REGEXP '^[0-9]+$', CAST(UserID AS INT), 0);
    DECLARE best INT;
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = uid) THEN
        SELECT 'Fail' AS Result, 'User not found.' AS Reason;
        LEAVE proc;
    END IF;
    CALL sp_PackagePage_Prepare(pid, best);
    SELECT 'Success' AS Result, 'Package rate.' AS Reason,
        CAST(ROUND(COALESCE(r.Rate, 0) - COALESCE(x.disc, 0)) AS SIGNED) AS Rate, CAST(ROUND(COALESCE(r.Rate, 0)) AS SIGNED) AS OriginalRate,
        CAST(ROUND(COALESCE(r.Childrate_bed, 0)) AS SIGNED) AS Childrate_bed, CAST(ROUND(COALESCE(r.ChildRate, 0)) AS SIGNED) AS ChildRate,
        CAST(ROUND(COALESCE(r.Infant, 0)) AS SIGNED) AS Infant, CAST(ROUND(COALESCE(x.disc, 0)) AS SIGNED) AS DiscountedAmount, p.IsRupees,
        COALESCE(r.PersonType, 0) AS PersonType, CAST(ROUND(p.MinAmountPaid) AS SIGNED) AS MinAmountPaid
    FROM Package p
    LEFT JOIN PackageRate r ON r.ID = best
    LEFT JOIN (SELECT r2.ID, LEAST(r2.Rate, IF(p2.IsDiscount = 1, IF(p2.IsRupees = 1, p2.Discount, r2.Rate * p2.Discount / 100), 0)) AS disc
               FROM PackageRate r2 JOIN Package p2 ON p2.ID = r2.PackageID) x ON x.ID = r.ID
    WHERE p.ID = pid AND p.IsActive = 1;
    SELECT CAST(ROUND(u.WalletAmount) AS SIGNED) AS WalletAmount FROM Users u WHERE u.ID = uid;
    SELECT COALESCE((SELECT s.Value FROM Settings s WHERE s.Name = 'CGST' AND s.IsActive = 1), '0') AS Value;
    SELECT COALESCE((SELECT s.Value FROM Settings s WHERE s.Name = 'SGST' AND s.IsActive = 1), '0') AS Value;
    SELECT COALESCE((SELECT s.Value FROM Settings s WHERE s.Name = 'IGST' AND s.IsActive = 1), '0') AS Value;
END //
DELIMITER ;
