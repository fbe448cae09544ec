DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Web_Blog()
BEGIN
    SELECT 'Success' AS Result, 'Blog list.' AS Message, b.ID, b.Title, DATE_FORMAT(b.BlogDate, '%Y-%m-%d') AS BlogDate, b.ShortDescription,
        b.LongDescription, b.ViewCount, b.MetaTitle, b.MetaDescription, b.MetaKeywords, b.UserImage
    FROM Blog b WHERE b.IsActive = 1 ORDER BY b.BlogDate DESC, b.ID DESC;
    SELECT i.ID, i.BlogID, i.Description, i.AltTag, i.TitleTag, i.Image
    FROM BlogImage i JOIN Blog b ON b.ID = i.BlogID WHERE i.IsActive = 1 AND b.IsActive = 1 ORDER BY i.ID;
    SELECT COALESCE((SELECT bn.BannerImage FROM Banner bn WHERE bn.BannerKey = 'Blog' AND bn.IsActive = 1 ORDER BY bn.ID DESC LIMIT 1), '') AS Image;
END //
DELIMITER ;
