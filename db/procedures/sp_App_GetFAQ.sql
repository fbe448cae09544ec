DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_GetFAQ(IN Opretion VARCHAR(100), IN PackageID VARCHAR(100))
BEGIN
    -- 'GetFAQData': the questions linked to a package (PackageFAQ -> DestinationFAQ, as sp_App_PackageDetails T8);
    -- 'FAQDataList': the general questions (DestinationFAQ entered with DestinationID 0, kept as NULL), then the FAQ page's meta rows and banner;
    -- 'CancellationChange': the general cancellation policy (CancellationPolicy rows without a package).
    DECLARE pid INT DEFAULT IF(PackageID REGEXP '^[0-9]+$', CAST(PackageID AS INT), 0);
    IF Opretion = 'GetFAQData' THEN
        SELECT 'Success' AS Result, 'FAQ list.' AS Reason, f.ID, f.Question, f.Answer
        FROM PackageFAQ pf JOIN DestinationFAQ f ON f.ID = pf.FAQID
        WHERE pf.PackageID = pid AND pf.IsActive = 1 AND f.IsActive = 1 ORDER BY f.OrderNo, f.ID;
    ELSEIF Opretion = 'FAQDataList' THEN
        SELECT 'Success' AS Result, 'FAQ list.' AS Reason, f.ID, f.Question, f.Answer
        FROM DestinationFAQ f WHERE f.DestinationID IS NULL AND f.IsActive = 1 ORDER BY f.OrderNo, f.ID;
        SELECT m.ID, m.PageKey, m.MetaTitle, m.MetaKeywords, m.MetaDescription, m.PageURL FROM WebMetaKeyword m WHERE m.PageKey = 'FAQ' AND m.IsActive = 1;
        SELECT COALESCE((SELECT b.BannerImage FROM Banner b WHERE b.BannerKey = 'FAQ' AND b.IsActive = 1 ORDER BY b.ID DESC LIMIT 1), '') AS Image;
    ELSEIF Opretion = 'CancellationChange' THEN
        SELECT 'Success' AS Result, 'Cancellation policy.' AS Reason, c.ID, c.OrderNo, c.CancellationPer, c.Description
        FROM CancellationPolicy c WHERE c.PackageID IS NULL AND c.IsActive = 1 ORDER BY c.OrderNo, c.ID;
    END IF;
END //
DELIMITER ;
