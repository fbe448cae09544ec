DELIMITER //
-- A site page by its name (or its URL); T1 the page's banner (Banner.BannerKey = the page name).
CREATE OR REPLACE PROCEDURE sp_Web_CMS(IN PageName VARCHAR(100))
BEGIN
    SELECT 'Success' AS Result, 'Page details.' AS Message, c.ID, c.PageName, c.Description, c.MetaTitle, c.MetaKeywords, c.MetaDescription,
        c.AltTag, c.TitleTag, c.PageURL, c.Image
    FROM CMSPage c WHERE (c.PageName = PageName OR c.PageURL = PageName) AND c.IsActive = 1 ORDER BY c.ID;
    SELECT COALESCE((SELECT b.BannerImage FROM Banner b WHERE b.BannerKey = PageName AND b.IsActive = 1
        AND (b.FromDate IS NULL OR b.FromDate <= CURDATE()) AND (b.ToDate IS NULL OR b.ToDate >= CURDATE()) ORDER BY b.ID DESC LIMIT 1), '') AS Image;
END //
DELIMITER ;
