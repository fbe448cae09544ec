DELIMITER //
-- ID is the inbox message the picture is attached to (AdminInbox lists attachments by InboxID)
CREATE OR REPLACE PROCEDURE sp_App_InboxImageUpload(IN ID INT, IN ImageName VARCHAR(100))
proc: BEGIN
    DECLARE newID INT;
    IF NOT EXISTS (SELECT 1 FROM InboxMessage m WHERE m.ID = ID) THEN
        SELECT 'Fail' AS Result, 'Inbox message not found.' AS Message;
        LEAVE proc;
    END IF;
    INSERT INTO InboxAttachment (InboxID, Document) VALUES (ID, ImageName);
    SET newID = LAST_INSERT_ID();
    UPDATE InboxMessage m SET m.IsAttached = 1 WHERE m.ID = ID;
    SELECT 'Success' AS Result, 'Attachment uploaded.' AS Message, a.Document FROM InboxAttachment a WHERE a.ID = newID;
END //
DELIMITER ;
