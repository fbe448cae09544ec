DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Web_Inquiry(IN Name VARCHAR(100), IN Email VARCHAR(100), IN Phone VARCHAR(100), IN Message VARCHAR(5000))
BEGIN
    INSERT INTO Inquiry (Name, Email, Phone, Message) VALUES (Name, Email, Phone, Message);
    SELECT 'Success' AS Result, 'Thank you, your inquiry has been received.' AS Message, LAST_INSERT_ID() AS ID;
END //
DELIMITER ;
