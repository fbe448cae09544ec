DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_DestinationFAQ(IN ID INT, IN DestinationID INT, IN OrderNo INT, IN Question VARCHAR(1000), IN Answer TEXT, IN OperationType VARCHAR(100), IN IsActive VARCHAR(100))
proc: BEGIN
    -- DestinationID 0 = a general question (sp_App_GetFAQ 'FAQDataList')
    DECLARE msg VARCHAR(100) DEFAULT 'FAQ list.';
    DECLARE rid INT DEFAULT 0;
    IF OperationType = 'insert' OR OperationType = 'update' THEN
        IF EXISTS (SELECT 1 FROM DestinationFAQ f WHERE f.Question = Question AND f.DestinationID <=> NULLIF(DestinationID, 0)
                   AND (OperationType = 'insert' OR f.ID <> ID)) THEN
            SELECT 'Fail' AS Result, 'FAQ already exists.' AS Message;
            LEAVE proc;
        END IF;
    END IF;
    IF OperationType = 'update' OR OperationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM DestinationFAQ f WHERE f.ID = ID) THEN
            SELECT 'Fail' AS Result, 'FAQ not found.' AS Message;
            LEAVE proc;
        END IF;
        SET rid = ID;
    END IF;
    IF OperationType = 'insert' THEN
        INSERT INTO DestinationFAQ (DestinationID, OrderNo, Question, Answer, IsActive)
        VALUES (NULLIF(DestinationID, 0), COALESCE(OrderNo, 0), Question, Answer, COALESCE(NULLIF(IsActive, ''), 1));
        SET rid = LAST_INSERT_ID(), msg = 'FAQ saved.';
    ELSEIF OperationType = 'update' THEN
        UPDATE DestinationFAQ f SET f.DestinationID = NULLIF(DestinationID, 0), f.OrderNo = COALESCE(OrderNo, f.OrderNo), f.Question = Question,
            f.Answer = Answer, f.IsActive = COALESCE(NULLIF(IsActive, ''), f.IsActive)
        WHERE f.ID = ID;
        SET msg = 'FAQ updated.';
    ELSEIF OperationType = 'delete' THEN
        SET msg = 'FAQ deleted.';
    END IF;
    SELECT 'Success' AS Result, msg AS Message, f.ID, f.OrderNo, f.Question, f.Answer, COALESCE(f.DestinationID, 0) AS DestinationID, f.IsActive
    FROM DestinationFAQ f
    WHERE (rid > 0 AND f.ID = rid) OR (rid = 0 AND (COALESCE(DestinationID, 0) = 0 OR f.DestinationID = DestinationID))
    ORDER BY f.DestinationID, f.OrderNo, f.ID;
    IF OperationType = 'delete' THEN
        DELETE FROM DestinationFAQ WHERE DestinationFAQ.ID = ID;
    END IF;
END //
DELIMITER ;
