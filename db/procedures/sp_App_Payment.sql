DELIMITER //
CREATE OR REPLACE PROCEDURE sp_App_Payment(IN UserID VARCHAR(100), IN Opretion VARCHAR(100))
BEGIN
    -- Opretion 'GetPaymentList': the user's tour bookings with what is paid and due, their payments, their open installments
    SELECT 'Success' AS Result, 'Payment list.' AS Message, t.ID AS TourBookingID, t.PackageID, p.PackageName, t.TotalAmount AS TotalBookingAmount,
        t.TotalAmount - COALESCE(pd.Paid, 0) AS TotalDueAmount, COALESCE(pd.Paid, 0) AS TotalPaidAmount,
        DATE_FORMAT(t.DepartureDatetime, '%Y-%m-%d %H:%i') AS DepartureDatetime, p.Day, p.Night, t.IsCancelled,
        COALESCE((SELECT di.Image FROM PackageImage pi JOIN DestinationImage di ON di.ID = pi.ImageID WHERE pi.PackageID = t.PackageID AND pi.IsActive = 1 ORDER BY pi.IsMain DESC, pi.ID LIMIT 1),
            (SELECT di.Image FROM DestinationImage di WHERE di.DestinationID = p.DestinationID AND di.IsActive = 1 ORDER BY di.IsMain DESC, di.ID LIMIT 1), '') AS Image
    FROM TourBooking t LEFT JOIN Package p ON p.ID = t.PackageID
    LEFT JOIN (SELECT y.TourBookingID, SUM(y.Amount) AS Paid FROM Payment y WHERE y.PaymentStatus = 1 GROUP BY y.TourBookingID) pd ON pd.TourBookingID = t.ID
    WHERE t.UserID = UserID AND t.IsActive = 1 ORDER BY t.DepartureDatetime DESC, t.ID DESC;
    SELECT y.TourBookingID, y.ID, y.PaymentID, DATE_FORMAT(y.PaymentDate, '%Y-%m-%d %H:%i') AS Date, y.Amount, y.Mode, y.TransactionId, y.PaymentStatus
    FROM Payment y JOIN TourBooking t ON t.ID = y.TourBookingID WHERE t.UserID = UserID ORDER BY y.PaymentDate, y.ID;
    SELECT i.TourBookingID, i.ID AS InstallmentID, DATE_FORMAT(i.DueDate, '%Y-%m-%d') AS DueDate, i.DueAmount
    FROM Installment i JOIN TourBooking t ON t.ID = i.TourBookingID WHERE t.UserID = UserID AND i.IsPaid = 0 AND i.IsActive = 1 ORDER BY i.DueDate, i.ID;
    SELECT COALESCE((SELECT b.BannerImage FROM Banner b WHERE b.BannerKey = 'Payment' AND b.IsActive = 1 ORDER BY b.ID DESC LIMIT 1), '') AS Image;
    SELECT c.CurrencyImage FROM Currency c WHERE c.IsActive = 1 ORDER BY c.ID LIMIT 1;
END //
DELIMITER ;
