DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_DocumentImageUpload(IN DocumentID INT, IN DocumentTitle VARCHAR(100), IN ImageName VARCHAR(100))
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM UserDocument d WHERE d.ID = DocumentID) THEN
        SELECT 'Fail' AS Result, 'Document not found.' AS Message;
        LEAVE proc;
    END IF;
    UPDATE UserDocument d SET d.DocumentTitle = COALESCE(NULLIF(DocumentTitle, ''), d.DocumentTitle), d.Image = ImageName WHERE d.ID = DocumentID;
    SELECT 'Success' AS Result, 'Document uploaded.' AS Message, d.Image FROM UserDocument d WHERE d.ID = DocumentID;
END //
DELIMITER ;
