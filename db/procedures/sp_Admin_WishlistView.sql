DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_WishlistView(IN ID INT, IN UserID INT, IN OperationType VARCHAR(100))
proc: BEGIN
    DECLARE msg VARCHAR(100) DEFAULT 'Wishlist.';
    DECLARE n INT DEFAULT 0;
    IF OperationType = 'delete' THEN
        SELECT COUNT(*) INTO n FROM Wishlist w WHERE w.ID = ID;
        IF n = 0 THEN
            SELECT 'Fail' AS Result, 'Wishlist entry not found.' AS Message;
            LEAVE proc;
        END IF;
        SET msg = 'Wishlist entry deleted.';
    END IF;
    -- each entry with its user and the package (IsPackage = 1) or destination it names, narrowed by a given user and a given ID;
    -- a delete answers with the deleted entry
    SELECT 'Success' AS Result, msg AS Message, w.ID, COALESCE(u.FirstName, u.UserName) AS FirstName, u.LastName, u.Email,
        IF(w.IsPackage = 1, 'Package', 'Destination') AS Type, IF(w.IsPackage = 1, p.PackageName, d.DestinationName) AS Name
    FROM Wishlist w
    JOIN Users u ON u.ID = w.UserID
    LEFT JOIN Package p ON w.IsPackage = 1 AND p.ID = w.PackageID
    LEFT JOIN Destination d ON w.IsPackage <> 1 AND d.ID = w.PackageID
    WHERE (IFNULL(UserID, 0) = 0 OR w.UserID = UserID) AND (IFNULL(ID, 0) = 0 OR w.ID = ID)
    ORDER BY w.CreatedDate DESC, w.ID DESC;
    IF OperationType = 'delete' THEN
        DELETE FROM Wishlist WHERE Wishlist.ID = ID;
    END IF;
END //
DELIMITER ;
