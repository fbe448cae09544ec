DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Get_NotifictionData(IN OperationType VARCHAR(100), IN ID VARCHAR(100), IN SendStatus VARCHAR(100))
BEGIN
    IF OperationType = 'update' THEN
        IF NOT EXISTS (SELECT 1 FROM NotificationQueue q WHERE q.ID = ID) THEN
            SELECT 'Fail' AS Result, 'Notification not found.' AS Message;
        ELSE
            UPDATE NotificationQueue q SET q.SendStatus = SendStatus, q.SentDate = NOW() WHERE q.ID = ID;
            SELECT 'Success' AS Result, 'Notification updated.' AS Message, q.ID, q.SendStatus FROM NotificationQueue q WHERE q.ID = ID;
        END IF;
    ELSEIF EXISTS (SELECT 1 FROM NotificationQueue q WHERE q.SendStatus <> 'Sent') THEN
        -- the notifications not sent yet (no status message: the caller reads the text as `message`); none: no result set (404)
        SELECT 'Success' AS Result, q.ID, q.Notification_type, q.notify_To, q.Subject, q.cc, q.bcc, q.message,
            q.DeviceTypeID, q.MessageType, q.BookingID
        FROM NotificationQueue q WHERE q.SendStatus <> 'Sent' ORDER BY q.ID;
    END IF;
END //
DELIMITER ;
