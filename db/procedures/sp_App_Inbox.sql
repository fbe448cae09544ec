DELIMITER //
-- Messages between the admin staff (Employee) and app users. insert: the admin writes to the user(s) in UserID (one id or a comma list),
-- in the thread InboxKey when IsKey = 1, else in a new thread; update/delete: the message InboxID; details: the thread InboxKey;
-- anything else lists the messages, of AdminID and/or UserID when given.
CREATE OR REPLACE PROCEDURE sp_App_Inbox(IN Opretion VARCHAR(100), IN AdminID VARCHAR(100), IN UserID VARCHAR(500), IN SubjectName VARCHAR(1000),
    IN Message TEXT, IN InboxKey VARCHAR(100), IN OprationType VARCHAR(100), IN InboxID INT, IN IsKey INT)
proc: BEGIN
    DECLARE mode VARCHAR(10) DEFAULT 'list';
    DECLARE thread VARCHAR(100) DEFAULT InboxKey;
    DECLARE rootID INT;
    DECLARE msg VARCHAR(100) DEFAULT 'Inbox list.';
    DECLARE users VARCHAR(500) DEFAULT REPLACE(COALESCE(UserID, ''), ' ', '');
    IF OprationType = 'insert' THEN
        IF NOT EXISTS (SELECT 1 FROM Employee e WHERE e.ID = AdminID) THEN
            SELECT 'Fail' AS Result, 'Admin not found.' AS Message;
            LEAVE proc;
        END IF;
        IF NOT EXISTS (SELECT 1 FROM Users u WHERE FIND_IN_SET(u.ID, users) > 0) THEN
            SELECT 'Fail' AS Result, 'User not found.' AS Message;
            LEAVE proc;
        END IF;
        SET thread = IF(IsKey = 1 AND InboxKey <> '', InboxKey, REPLACE(UUID(), '-', ''));
        SET rootID = (SELECT MIN(k.ID) FROM InboxMessage k WHERE k.UniqueKey = thread);
        INSERT INTO InboxMessage (UserID, AdminID, IsAdmin, KeyID, UniqueKey, SubjectName, MailText)
        SELECT u.ID, AdminID, 1, rootID, thread, SubjectName, Message FROM Users u WHERE FIND_IN_SET(u.ID, users) > 0;
        IF rootID IS NULL THEN
            UPDATE InboxMessage m SET m.KeyID = LAST_INSERT_ID() WHERE m.UniqueKey = thread;
        END IF;
        SET mode = 'thread', msg = 'Message sent.';
    ELSEIF OprationType = 'update' OR OprationType = 'delete' THEN
        IF NOT EXISTS (SELECT 1 FROM InboxMessage m WHERE m.ID = InboxID AND m.IsActive = 1) THEN
            SELECT 'Fail' AS Result, 'Inbox message not found.' AS Message;
            LEAVE proc;
        END IF;
        IF OprationType = 'update' THEN
            UPDATE InboxMessage m SET m.SubjectName = SubjectName, m.MailText = Message WHERE m.ID = InboxID;
        END IF;
        SET mode = 'row', msg = IF(OprationType = 'update', 'Message updated.', 'Message deleted.');
    ELSEIF OprationType = 'details' THEN
        SET mode = 'thread', msg = 'Message details.';
    END IF;
    SELECT 'Success' AS Result, msg AS Message, m.ID, m.UserID, m.AdminID, m.KeyID,
        IF(m.IsAdmin = 1, u.UserName, CONCAT_WS(' ', e.FirstName, e.LastName)) AS ToUserName,
        IF(m.IsAdmin = 1, CONCAT_WS(' ', e.FirstName, e.LastName), u.UserName) AS FromUserName,
        m.SubjectName, DATE_FORMAT(m.MessageDate, '%Y-%m-%d') AS MessageDate, DATE_FORMAT(m.MessageDate, '%H:%i') AS MessageTime,
        m.UniqueKey, m.MailText, m.IsAttached, m.IsAdmin
    FROM InboxMessage m LEFT JOIN Users u ON u.ID = m.UserID LEFT JOIN Employee e ON e.ID = m.AdminID
    WHERE m.IsActive = 1 AND CASE mode WHEN 'row' THEN m.ID = InboxID WHEN 'thread' THEN m.UniqueKey = thread
        ELSE (COALESCE(AdminID, '') = '' OR m.AdminID = AdminID) AND (users = '' OR FIND_IN_SET(m.UserID, users) > 0) END
    ORDER BY IF(mode = 'list', -m.ID, m.ID);
    SELECT a.InboxID, a.ID, a.Document FROM InboxAttachment a JOIN InboxMessage m ON m.ID = a.InboxID
    WHERE a.IsActive = 1 AND m.IsActive = 1 AND CASE mode WHEN 'row' THEN m.ID = InboxID WHEN 'thread' THEN m.UniqueKey = thread
        ELSE (COALESCE(AdminID, '') = '' OR m.AdminID = AdminID) AND (users = '' OR FIND_IN_SET(m.UserID, users) > 0) END;
    IF OprationType = 'delete' THEN
        DELETE FROM InboxAttachment WHERE InboxAttachment.InboxID = InboxID;
        DELETE FROM InboxMessage WHERE InboxMessage.ID = InboxID;
    END IF;
END //
DELIMITER ;
