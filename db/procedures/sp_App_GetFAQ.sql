DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_GetFAQ(IN Opretion VARCHAR(100), IN PackageID VARCHAR(100))
BEGIN
    IF Opretion = 'GetFAQData' THEN
        SELECT 'Success' AS Result, 'FAQ list.' AS Reason, f.ID, f.Question, f.Answer
        FROM PackageFAQ pf JOIN DestinationFAQ f ON f.ID = pf.FAQID
        WHERE pf.PackageID = PackageID AND pf.IsActive = 1 AND f.IsActive = 1 ORDER BY f.OrderNo, f.ID;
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
