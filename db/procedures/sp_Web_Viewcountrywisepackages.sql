DELIMITER //
-- The website's packages by country and month: 7 result sets, read by position (App.Viewcountrywisepackages).
-- Packages: active ones of active destinations; Isindividual 1 = individual packages only, 0 = group packages only, NULL = all.
-- A package's countries are its destination's CountryID list; its months are those of its fixed departure dates from today on (IsFixedDate = 1),
-- else those in which its active rates start (the current month for a rate already running). Dates are compared as 'YYYY-MM-DD' text, so a
-- mistyped day spoils no page. FromDate ('YYYY-MM-01') keys a month in T0, T1 and T6; a month's rates (T6) are the package's active rates running
-- in that month, the lowest of them is the package's price in T1. T0 and T1 carry one country ID per row.
CREATE OR REPLACE PROCEDURE sp_Web_Viewcountrywisepackages(IN UserID VARCHAR(100), IN Isindividual INT, IN Opration VARCHAR(100))
BEGIN
    DECLARE uid INT DEFAULT IF(UserID REGEXP '^[0-9]+$', CAST(UserID AS INT), 0);
    DROP TEMPORARY TABLE IF EXISTS tmp_pc, tmp_month, tmp_mrate, tmp_country;
    CREATE TEMPORARY TABLE tmp_pc AS
    SELECT p.ID AS PackageID, c.ID AS CountryID
    FROM Package p JOIN Destination d ON d.ID = p.DestinationID,
        JSON_TABLE(CONCAT('["', REPLACE(REPLACE(REPLACE(COALESCE(d.CountryID, ''), '"', ''), '\\', ''), ',', '","'), '"]'), '$[*]' COLUMNS (v VARCHAR(100) PATH '$')) j,
        Country c
    WHERE p.IsActive = 1 AND d.IsActive = 1 AND (Isindividual IS NULL OR p.IsGroupPackage = IF(Isindividual = 1, 0, 1))
      AND TRIM(j.v) REGEXP '^[0-9]+$' AND c.ID = CAST(TRIM(j.v) AS INT) AND c.IsActive = 1;
    CREATE TEMPORARY TABLE tmp_month AS
    SELECT DISTINCT x.PackageID, CONCAT(LEFT(x.d, 7), '-01') AS FromDate, DATE_FORMAT(CONCAT(LEFT(x.d, 7), '-01'), '%M %Y') AS YearMonth
    FROM (SELECT p.ID AS PackageID, TRIM(j.v) AS d
          FROM Package p, JSON_TABLE(CONCAT('["', REPLACE(REPLACE(REPLACE(COALESCE(p.FixedDate, ''), '"', ''), '\\', ''), ',', '","'), '"]'), '$[*]' COLUMNS (v VARCHAR(100) PATH '$')) j
          WHERE p.IsFixedDate = 1 AND TRIM(j.v) REGEXP '^[0-9]{4}-(0[1-9]|1[0-2])-[0-3][0-9]$'
          UNION ALL
          SELECT p.ID, DATE_FORMAT(GREATEST(COALESCE(r.FromDate, CURDATE()), CURDATE()), '%Y-%m-%d')
          FROM Package p JOIN PackageRate r ON r.PackageID = p.ID AND r.IsActive = 1 AND (r.ToDate IS NULL OR r.ToDate >= CURDATE())
          WHERE p.IsFixedDate = 0) x
    WHERE x.d >= DATE_FORMAT(CURDATE(), '%Y-%m-%d') AND x.PackageID IN (SELECT DISTINCT t.PackageID FROM tmp_pc t);
    CREATE TEMPORARY TABLE tmp_mrate AS
    SELECT m.FromDate, m.PackageID, r.ID AS RateID, LEAST(r.Rate, IF(p.IsDiscount = 1, IF(p.IsRupees = 1, p.Discount, r.Rate * p.Discount / 100), 0)) AS disc,
        ROW_NUMBER() OVER (PARTITION BY m.FromDate, m.PackageID ORDER BY r.Rate, r.ID) AS k
    FROM tmp_month m JOIN Package p ON p.ID = m.PackageID
    JOIN PackageRate r ON r.PackageID = m.PackageID AND r.IsActive = 1 AND (r.ToDate IS NULL OR r.ToDate >= CURDATE())
        AND COALESCE(r.FromDate, m.FromDate) <= LAST_DAY(m.FromDate) AND COALESCE(r.ToDate, m.FromDate) >= m.FromDate;
    CREATE TEMPORARY TABLE tmp_country AS
    SELECT DISTINCT t.CountryID FROM tmp_pc t JOIN tmp_month m ON m.PackageID = t.PackageID;
    -- T0 months per country
    SELECT DISTINCT 'Success' AS Result, 'Package list.' AS Message, CAST(t.CountryID AS CHAR) AS CountryID, m.YearMonth, m.FromDate
    FROM tmp_pc t JOIN tmp_month m ON m.PackageID = t.PackageID ORDER BY m.FromDate;
    -- T1 packages per month and country
    SELECT m.FromDate, CAST(t.CountryID AS CHAR) AS CountryID, p.ID, p.PackageName, p.Day, p.Night, p.Description,
        IF(EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = uid AND w.PackageID = p.ID AND w.IsPackage = 1), 1, 0) AS wishlist,
        CAST(ROUND(COALESCE(r.Rate - mr.disc, 0)) AS SIGNED) AS Rate, CAST(ROUND(COALESCE(r.Rate, 0)) AS SIGNED) AS OriginalRate,
        CAST(ROUND(COALESCE(r.Childrate_bed, 0)) AS SIGNED) AS Childrate_bed, CAST(ROUND(COALESCE(r.ChildRate, 0)) AS SIGNED) AS ChildRate,
        CAST(ROUND(COALESCE(r.Infant, 0)) AS SIGNED) AS Infant, CAST(ROUND(COALESCE(mr.disc, 0)) AS SIGNED) AS DiscountedAmount, p.IsRupees,
        COALESCE(r.PersonType, 0) AS PersonType,
        COALESCE((SELECT ROUND(AVG(v.Rating), 1) FROM Review v WHERE v.PackageID = p.ID AND v.IsActive = 1 AND v.IsTestimonial = 0), 0) AS Review,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = p.ID AND pi.IsActive = 1
                  ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
                 (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image,
        p.IsGroupPackage, COALESCE(c.CurrencyImage, '') AS CurrencyImage
    FROM tmp_pc t JOIN tmp_month m ON m.PackageID = t.PackageID JOIN Package p ON p.ID = t.PackageID
    LEFT JOIN tmp_mrate mr ON mr.FromDate = m.FromDate AND mr.PackageID = p.ID AND mr.k = 1
    LEFT JOIN PackageRate r ON r.ID = mr.RateID LEFT JOIN Currency c ON c.ID = r.CurrencyID
    ORDER BY m.FromDate, t.CountryID, Rate, p.PackageName;
    -- T2 banner
    SELECT COALESCE((SELECT b.BannerImage FROM Banner b WHERE b.BannerKey = 'Viewcountrywisepackages' AND b.IsActive = 1
        AND (b.FromDate IS NULL OR b.FromDate <= CURDATE()) AND (b.ToDate IS NULL OR b.ToDate >= CURDATE()) ORDER BY b.ID DESC LIMIT 1), '') AS Image;
    -- T3 page meta
    SELECT m.ID, m.PageKey, m.MetaTitle, m.MetaKeywords, m.MetaDescription, m.PageURL FROM WebMetaKeyword m WHERE m.PageKey = 'Viewcountrywisepackages' AND m.IsActive = 1;
    -- T4 the countries shown, T5 their names
    SELECT CAST(t.CountryID AS CHAR) AS items FROM tmp_country t JOIN Country c ON c.ID = t.CountryID ORDER BY c.CountryName, c.ID;
    SELECT CAST(c.ID AS CHAR) AS ID, c.CountryName FROM tmp_country t JOIN Country c ON c.ID = t.CountryID ORDER BY c.CountryName, c.ID;
    -- T6 the rates of each package in each month
    SELECT mr.FromDate, p.ID, CAST(ROUND(r.Rate - mr.disc) AS SIGNED) AS Rate, r.RateDescription, CAST(ROUND(r.ThreeSharingRate) AS SIGNED) AS ThreeSharingRate,
        r.ThreeSharingRateDescription, CAST(ROUND(r.FourSharingRate) AS SIGNED) AS FourSharingRate, r.FourSharingRateDescription, r.PackageRateTypeID,
        rt.RateTypeName AS PackageRateTypeName, rt.Description, r.PackageRateTypeDescription, COALESCE(c.CurrencyImage, '') AS CurrencyImage,
        CAST(ROUND(r.Rate) AS SIGNED) AS OriginalRate, CAST(ROUND(r.Childrate_bed) AS SIGNED) AS Childrate_bed, CAST(ROUND(r.ChildRate) AS SIGNED) AS ChildRate,
        CAST(ROUND(r.Infant) AS SIGNED) AS Infant, CAST(ROUND(mr.disc) AS SIGNED) AS DiscountedAmount, p.IsRupees, COALESCE(r.PersonType, 0) AS PersonType,
        COALESCE((SELECT ROUND(AVG(v.Rating), 1) FROM Review v WHERE v.PackageID = p.ID AND v.IsActive = 1 AND v.IsTestimonial = 0), 0) AS Review,
        p.PackageName, p.Day, p.Night,
        IF(EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = uid AND w.PackageID = p.ID AND w.IsPackage = 1), 1, 0) AS wishlist
    FROM tmp_mrate mr JOIN PackageRate r ON r.ID = mr.RateID JOIN Package p ON p.ID = mr.PackageID
    LEFT JOIN PackageRateType rt ON rt.ID = r.PackageRateTypeID LEFT JOIN Currency c ON c.ID = r.CurrencyID
    ORDER BY mr.FromDate, p.ID, r.PackageRateTypeID, r.Rate;
    DROP TEMPORARY TABLE IF EXISTS tmp_pc, tmp_month, tmp_mrate, tmp_country;
END //
DELIMITER ;
