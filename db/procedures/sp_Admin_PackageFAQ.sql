DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_PackageFAQ(IN ID INT, IN PackageID INT, IN FAQID VARCHAR(1000), IN OperationType VARCHAR(100), IN IsActive INT)
proc: BEGIN
    -- insert: FAQID is a comma list of DestinationFAQ IDs linked to the package; update/delete: ID is the link row
    DECLARE msg VARCHAR(100) DEFAULT 'Package FAQ list.';
    DECLARE rid INT DEFAULT 0;
    DECLARE ids VARCHAR(1000) DEFAULT REPLACE(COALESCE(FAQID, ''), ' ', '');
    IF OperationType = 'insert' THEN
        IF NOT EXISTS (SELECT 1 FROM Package p WHERE p.ID = PackageID) THEN
            SELECT 'Fail' AS Result, 'Package not found.' AS Message;
            LEAVE proc;
        END IF;
        IF NOT EXISTS (SELECT 1 FROM DestinationFAQ f WHERE FIND_IN_SET(f.ID, ids) > 0) THEN
            SELECT 'Fail' AS Result, 'FAQ not found.' AS Message;
            LEAVE proc;
        END IF;
        IF EXISTS (SELECT 1 FROM PackageFAQ pf WHERE pf.PackageID = PackageID AND FIND_IN_SET(pf.FAQID, ids) > 0) THEN
            SELECT 'Fail' AS Result, 'FAQ already exists.' AS Message;
            LEAVE proc;
        END IF;
        INSERT INTO PackageFAQ (PackageID, FAQID, IsActive)
        SELECT PackageID, f.ID, COALESCE(IsActive, 1) FROM DestinationFAQ f WHERE FIND_IN_SET(f.ID, ids) > 0;
        SET msg = 'Package FAQ saved.';
    ELSEIF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM PackageFAQ pf WHERE pf.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Package FAQ not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
        IF OperationType = 'update' THEN
            UPDATE PackageFAQ pf SET pf.FAQID = COALESCE((SELECT f.ID FROM DestinationFAQ f WHERE FIND_IN_SET(f.ID, ids) > 0 LIMIT 1), pf.FAQID),
                pf.IsActive = COALESCE(IsActive, pf.IsActive) WHERE pf.ID = ID;
            SET msg = 'Package FAQ updated.';
        ELSE
            SET msg = 'Package FAQ deleted.';
        END IF;
    END IF;
    SELECT 'Success' AS Result, msg AS Message, pf.PackageID, pf.ID, f.Question, f.Answer, f.OrderNo, pf.FAQID, pf.IsActive
    FROM PackageFAQ pf JOIN DestinationFAQ f ON f.ID = pf.FAQID
    WHERE (rid > 0 AND pf.ID = rid) OR (rid = 0 AND (COALESCE(PackageID, 0) = 0 OR pf.PackageID = PackageID))
    ORDER BY pf.PackageID, f.OrderNo, f.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM PackageFAQ WHERE PackageFAQ.ID = ID;
    END IF;
END //
DELIMITER ;
