DELIMITER //
-- PageName 'Franchise': T0 the franchise branches (T1 empty). Any other page (the contact page): T0 the local branches, T1 the other branches.
-- T2 the page's banner (Banner.BannerKey = the page name).
CREATE OR REPLACE PROCEDURE sp_Web_ContactUs(IN PageName VARCHAR(100))
BEGIN
    DECLARE franchise INT DEFAULT IF(PageName = 'Franchise', 1, 0);
    SELECT 'Success' AS Result, 'Branch list.' AS Message, b.ID, b.CityID, b.Address1, b.Address2, b.Pincode, b.MobileNo, b.Landline, b.Email,
        b.ContactPerson, b.BranchName, b.IsLocal, b.AreaName, b.IsFranchise, b.Image
    FROM Branch b WHERE b.IsActive = 1 AND IF(franchise = 1, b.IsFranchise = 1, b.IsLocal = 1) ORDER BY b.BranchName, b.ID;
    SELECT 'Success' AS Result, 'Branch list.' AS Message, b.ID, b.CityID, b.Address1, b.Address2, b.Pincode, b.MobileNo, b.Landline, b.Email,
        b.ContactPerson, b.BranchName, b.IsLocal, b.AreaName, b.IsFranchise, b.Image
    FROM Branch b WHERE b.IsActive = 1 AND franchise = 0 AND b.IsLocal = 0 ORDER BY b.BranchName, b.ID;
    SELECT COALESCE((SELECT bn.BannerImage FROM Banner bn WHERE bn.BannerKey = PageName AND bn.IsActive = 1
        AND (bn.FromDate IS NULL OR bn.FromDate <= CURDATE()) AND (bn.ToDate IS NULL OR bn.ToDate >= CURDATE()) ORDER BY bn.ID DESC LIMIT 1), '') AS Image;
END //
DELIMITER ;
