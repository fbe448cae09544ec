DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_PackageInclusion(IN ID INT, IN PackageID INT, IN Inclusion VARCHAR(1000), IN Exclusion VARCHAR(1000), IN OperationType VARCHAR(100), IN IsActive INT)
proc: BEGIN
    -- insert: Inclusion / Exclusion are comma lists of DestinationInclusion IDs (Type 1 / 2) linked to the package; update/delete: ID is the link row.
    -- Two result sets always: inclusions, then exclusions.
    DECLARE msg VARCHAR(100) DEFAULT 'Package inclusion list.';
    DECLARE rid INT DEFAULT 0;
    DECLARE fail VARCHAR(100) DEFAULT NULL;
    DECLARE ids VARCHAR(2001) DEFAULT REPLACE(CONCAT_WS(',', NULLIF(Inclusion, ''), NULLIF(Exclusion, '')), ' ', '');
    IF OperationType = 'insert' THEN
        IF NOT EXISTS (SELECT 1 FROM Package p WHERE p.ID = PackageID) THEN
            SET fail = 'Package not found.';
        ELSEIF NOT EXISTS (SELECT 1 FROM DestinationInclusion i WHERE FIND_IN_SET(i.ID, ids) > 0) THEN
            SET fail = 'Inclusion not found.';
        ELSEIF EXISTS (SELECT 1 FROM PackageInclusion pi WHERE pi.PackageID = PackageID AND FIND_IN_SET(pi.InclusionID, ids) > 0) THEN
            SET fail = 'Inclusion already exists.';
        ELSE
            INSERT INTO PackageInclusion (PackageID, InclusionID, IsActive)
            SELECT PackageID, i.ID, COALESCE(IsActive, 1) FROM DestinationInclusion i WHERE FIND_IN_SET(i.ID, ids) > 0;
            SET msg = 'Package inclusion saved.';
        END IF;
    ELSEIF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM PackageInclusion pi WHERE pi.ID = ID) THEN
            SET fail = 'Package inclusion not found.';
        ELSE
            SET rid = ID;
            IF OperationType = 'update' THEN
                UPDATE PackageInclusion pi SET pi.InclusionID = COALESCE((SELECT i.ID FROM DestinationInclusion i WHERE FIND_IN_SET(i.ID, ids) > 0 LIMIT 1), pi.InclusionID),
                    pi.IsActive = COALESCE(IsActive, pi.IsActive) WHERE pi.ID = ID;
                SET msg = 'Package inclusion updated.';
            ELSE
                SET msg = 'Package inclusion deleted.';
            END IF;
        END IF;
    END IF;
    IF fail IS NOT NULL THEN
        SELECT 'Fail' AS Result, fail AS Message;
        SELECT 'Fail' AS Result, fail AS Message FROM DUAL WHERE FALSE;
        LEAVE proc;
    END IF;
    SELECT 'Success' AS Result, msg AS Message, pi.PackageID, pi.ID, i.Name, pi.InclusionID, pi.IsActive
    FROM PackageInclusion pi JOIN DestinationInclusion i ON i.ID = pi.InclusionID
    WHERE i.Type = 1 AND ((rid > 0 AND pi.ID = rid) OR (rid = 0 AND (COALESCE(PackageID, 0) = 0 OR pi.PackageID = PackageID)))
    ORDER BY pi.PackageID, i.Name;
    SELECT 'Success' AS Result, msg AS Message, pi.PackageID, pi.ID, i.Name, pi.InclusionID, pi.IsActive
    FROM PackageInclusion pi JOIN DestinationInclusion i ON i.ID = pi.InclusionID
    WHERE i.Type <> 1 AND ((rid > 0 AND pi.ID = rid) OR (rid = 0 AND (COALESCE(PackageID, 0) = 0 OR pi.PackageID = PackageID)))
    ORDER BY pi.PackageID, i.Name;
    IF OperationType = 'delete' THEN
        DELETE FROM PackageInclusion WHERE PackageInclusion.ID = ID;
    END IF;
END //
DELIMITER ;
