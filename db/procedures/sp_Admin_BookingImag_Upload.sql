DELIMITER //
CREATE OR REPLACE PROCEDURE sp_Admin_BookingImag_Upload(IN ID INT, IN Image VARCHAR(100), IN BookingType VARCHAR(100))
proc: BEGIN
    -- ID is the booking entry of the type given; an empty Image removes its picture
    DECLARE found INT DEFAULT 0;
    DECLARE img VARCHAR(100) DEFAULT NULLIF(Image, '');
    IF BookingType = 'flight' THEN
        SELECT COUNT(*) INTO found FROM FlightBooking b WHERE b.ID = ID;
        UPDATE FlightBooking b SET b.Image = img WHERE b.ID = ID;
    ELSEIF BookingType = 'hotel' THEN
        SELECT COUNT(*) INTO found FROM HotelBooking b WHERE b.ID = ID;
        UPDATE HotelBooking b SET b.Image = img WHERE b.ID = ID;
    ELSEIF BookingType = 'train' THEN
        SELECT COUNT(*) INTO found FROM TrainBooking b WHERE b.ID = ID;
        UPDATE TrainBooking b SET b.Image = img WHERE b.ID = ID;
    ELSEIF BookingType = 'car' THEN
        SELECT COUNT(*) INTO found FROM CarBooking b WHERE b.ID = ID;
        UPDATE CarBooking b SET b.Image = img WHERE b.ID = ID;
    ELSEIF BookingType = 'general' THEN
        SELECT COUNT(*) INTO found FROM GeneralBooking b WHERE b.ID = ID;
        UPDATE GeneralBooking b SET b.Image = img WHERE b.ID = ID;
    ELSE
        SELECT 'Fail' AS Result, 'Booking type not found.' AS Message;
        LEAVE proc;
    END IF;
    IF found = 0 THEN
        SELECT 'Fail' AS Result, 'Booking not found.' AS Message;
    ELSE
        SELECT 'Success' AS Result, IF(img IS NULL, 'Booking image deleted.', 'Booking image saved.') AS Message, COALESCE(img, '') AS Image;
    END IF;
END //
DELIMITER ;
