-- Settings: tax percentages (sp_App_Package) and the admin mobile number returned with the user row (sp_App_Login, sp_App_RegisterUserVerificationCode)
INSERT IGNORE INTO Settings (ID, Name, Value) VALUES
(1, 'CGST', '2.5'),
(2, 'SGST', '2.5'),
(3, 'IGST', '5'),
(4, 'AdminMobileNo', '9000000002');

-- Default currency (sp_App_GetAllInternational RS2, package rates)
INSERT IGNORE INTO Currency (ID, CurrencyName, ShortName, CurrencyImage, White, Blue, Black) VALUES
(1, 'Indian Rupee', 'INR', '', '', '', '');

-- Person types (sp_Admin_PackageRate PersonTypeName, PersonType of the rate sets)
INSERT IGNORE INTO PersonType (ID, PersonTypeName) VALUES
(1, 'Per Person'),
(2, 'Per Couple');

-- Rate types (PackageRate.PackageRateTypeID defaults to 1; RateTypeName / PackageRateTypeName of the rate sets)
INSERT IGNORE INTO PackageRateType (ID, RateTypeName, Description) VALUES
(1, 'Standard', 'Standard');

-- Notification templates by event (SMS / e-mail texts of the account procedures)
INSERT IGNORE INTO NotificationTemplate (ID, EventID, EventName, NotificationUserType, SubjectName, IsEmail, EmailText, IsSMS, SMSText) VALUES
(1, 1, 'Registration', 1, 'Verify your account', 1,
 '<p>Dear {%UserName%},</p><p>Your verification code is {%VerificationCode%}.</p>',
 1, 'Your verification code is {%VerificationCode%}.'),
(2, 2, 'Welcome', 1, 'Welcome', 1,
 '<p>Dear {%UserName%},</p><p>Your {%CompanyName%} account is verified. Welcome!</p><p>For help call {%SupportMobileNo%} or write to {%SupportEmailID%}.</p><p>{%SignatureName%}</p>',
 1, 'Dear {%UserName%}, your account is verified. Welcome!'),
(3, 3, 'ForgotPassword', 1, 'Your password', 1,
 '<p>Dear {%UserName%},</p><p>Your {%CompanyName%} password is {%Password%}.</p><p>For help call {%SupportMobileNo%} or write to {%SupportEmailID%}.</p><p>{%SignatureName%}</p>',
 1, 'Your {%CompanyName%} password is {%Password%}.'),
(4, 4, 'AgentForgotPassword', 2, 'Your password', 1,
 '<p>Your {%CompanyName%} password is {%Password%}.</p><p>For help call {%SupportMobileNo%} or write to {%SupportEmailID%}.</p><p>{%SignatureName%}</p>',
 1, 'Your {%CompanyName%} password is {%Password%}.'),
(5, 5, 'ChangePassword', 1, 'Your password has been changed', 1,
 '<p>Dear {%UserName%},</p><p>Your {%CompanyName%} password has been changed. Your new password is {%Password%}.</p><p>For help call {%SupportMobileNo%} or write to {%SupportEmailID%}.</p><p>{%SignatureName%}</p>',
 1, 'Your {%CompanyName%} password has been changed. New password: {%Password%}.'),
(6, 6, 'DossierPin', 1, 'Your dossier PIN', 1,
 '<p>Dear {%UserName%},</p><p>Your {%CompanyName%} dossier PIN is {%DossierPin%}.</p><p>For help call {%SupportMobileNo%} or write to {%SupportEmailID%}.</p><p>{%SignatureName%}</p>',
 1, 'Your {%CompanyName%} dossier PIN is {%DossierPin%}.');
