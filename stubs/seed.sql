-- Seed rows of the stand-in database, for this machine only: the location source and its
-- markers, this program's version rows and the mail settings, all pointing at the stand-ins.
-- Password and AppUpdatSite hold clssEncryptDecrypt.EncryptIt of "smtp-stub-pass" and of
-- "http://127.0.0.1:8088/update".

INSERT INTO DataSource (SourceNo, SourceAdress, SourceIsUse, SourceOrder) VALUES (1, N'http://127.0.0.1:8088/', 1, 1);

INSERT INTO DataSourceNode (SourceNo, SourceNodeName, SourceStart, SourceEnd) VALUES (1, N'InfoIP', N'<ip>', N'</ip>');
INSERT INTO DataSourceNode (SourceNo, SourceNodeName, SourceStart, SourceEnd) VALUES (1, N'InfoCountry', N'<country>', N'</country>');
INSERT INTO DataSourceNode (SourceNo, SourceNodeName, SourceStart, SourceEnd) VALUES (1, N'InfoCity', N'<city>', N'</city>');

INSERT INTO DataApplicationVer (AppNo, AppName, AppRank, AppVer, AppUpdatSite) VALUES (1, N'DES Explain', 1, N'1.1', N'');
INSERT INTO DataApplicationVer (AppNo, AppName, AppRank, AppVer, AppUpdatSite) VALUES (2, N'DES Explain', 2, N'1.2', N'WTQSzFRtvSk3L7MEriNsoboSHBxHV6lfCc90FhNQnrg=');

INSERT INTO DataEmail (Smtp, PortNumber, EnableSSL, EmailFrom, Password, EmailTo) VALUES (N'127.0.0.1', 2525, 0, N'desapp@stubs.local', N'dW/R5jzpNrP6s8lqM4WDZw==', N'teacher@stubs.local');
