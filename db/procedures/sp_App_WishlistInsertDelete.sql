DELIMITER //
-- Toggles the item: PackageID is a package when IsPackage = 1 (the default), a destination when IsPackage = 0.
CREATE OR REPLACE PROCEDURE sp_App_WishlistInsertDelete(IN UserID VARCHAR(100), IN PackageID VARCHAR(100), IN IsPackage VARCHAR(100), IN Operation VARCHAR(100))
proc: BEGIN
    DECLARE pkg INT DEFAULT IF(COALESCE(IsPackage, '') = '0', 0, 1);
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.ID = UserID) THEN
        SELECT 'Fail' AS Result, 'User not found.' AS Reason;
        LEAVE proc;
    END IF;
    IF pkg = 1 AND NOT EXISTS (SELECT 1 FROM Package p WHERE p.ID = PackageID) THEN
        SELECT 'Fail' AS Result, 'Package not found.' AS Reason;
        LEAVE proc;
    END IF;
    IF pkg = 0 AND NOT EXISTS (SELECT 1 FROM Destination d WHERE d.ID = PackageID) THEN
        SELECT 'Fail' AS Result, 'Destination not found.' AS Reason;
        LEAVE proc;
    END IF;
    IF EXISTS (SELECT 1 FROM Wishlist w WHERE w.UserID = UserID AND w.PackageID = PackageID AND w.IsPackage = pkg) THEN
        DELETE FROM Wishlist WHERE Wishlist.UserID = UserID AND Wishlist.PackageID = PackageID AND Wishlist.IsPackage = pkg;
        SELECT 'Success' AS Result, 'Removed from wishlist.' AS Reason;
    ELSE
        INSERT INTO Wishlist (UserID, PackageID, IsPackage) VALUES (UserID, PackageID, pkg);
        SELECT 'Success' AS Result, 'Added to wishlist.' AS Reason;
    END IF;
END //
DELIMITER ;
