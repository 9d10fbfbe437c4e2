-- جایگزین: داده‌های نمونهٔ بانک اطلاعاتی برنامهٔ حسابداری، برای آزمودن برنامه (پس از src/F_DBContext/Schema.sql).
INSERT INTO cnf ("PrimaryKey", "CodeAgh") VALUES (1, '14003778990');
INSERT INTO "CnfTax" ("ID", "clientId", "baseUrl", "privateKey", "TaxeSerial", "DoNotSendRowsWithoutPriceAndID")
VALUES (1, 'A11T8Z', 'https://localhost/req/api/', 'sample-private-key', 100, 0);
INSERT INTO "CurrencyUnits" ("ID", "Name", "NumericCode") VALUES (1, 'دلار آمریکا', '840');
INSERT INTO "GoodsUnit" ("ID", "UnitName") VALUES (1, 'عدد'), (2, 'کیلوگرم'), (3, 'ساعت');
INSERT INTO "Taxstuff" ("ID", "DescriptionOfID", "Date", "Type", "Vat") VALUES
    (2710000138624, 'شیر پاستوریزه', '1402/01/01', 'کالا', 9),
    (2710000211686, 'پنیر', '1402/01/01', 'کالا', 9),
    (2710000198512, 'ماست', '1402/01/01', 'کالا', 10);
INSERT INTO "Anbar" (code_cala, name, vahed, decimal, "TaxStuffID", "GoodsUnit_ID") VALUES
    (101, 'شیر پاستوریزه یک لیتری', 'عدد', 0, 2710000138624, 1),
    (102, 'پنیر سفید', 'کیلوگرم', 3, 2710000211686, 2),
    (103, 'ماست کم چرب', 'عدد', 0, 2710000198512, 1),
    (104, 'خدمات حمل', 'ساعت', 1, NULL, 3);
INSERT INTO "ViewHesab" (code, onvan, "CodeAgh", "CodeMeli", "CodePosti") VALUES
    (2001, 'فروشگاه زنجیره‌ای نمونه', '14007654321', '10320987654', '1415963478'),
    (2002, 'علی رضایی', NULL, '0012345678', '1136854712');
INSERT INTO "Title" ("Code", "Name") VALUES (1, 'فروش'), (2, 'فروش عمده');
INSERT INTO "FactorHeader" (kh_for, factor, date, "timeOutput", "DataTimeCreate", "MablagNaghd", "MablagBedBes") VALUES
    (1, 1001, '1403/09/01', '10:30', '2024-11-21 10:30:00', 6000000, 0),
    (1, 1002, '1403/09/05', '11:15', '2024-11-25 11:15:00', 0, 2500000),
    (1, 1003, '1403/09/10', '09:05', '2024-11-30 09:05:00', 900000, 0),
    (2, 1, '1403/09/12', '16:40', '2024-12-02 16:40:00', 0, 8000000);
INSERT INTO factor (kh_for, factor, radif, code_cala, code_kf, tedad, price, takkh, avarez) VALUES
    (1, 1001, 1, 101, 2001, 10, 150000, 50000, 0),
    (1, 1001, 2, 102, 2001, 2.5, 800000, 0, 20000),
    (1, 1001, 3, 103, 2001, 4, 120000, 10000, 0),
    (1, 1002, 1, 101, 2002, 6, 150000, 0, 0),
    (1, 1002, 2, 104, 2002, 1.5, 1000000, 0, 0),
    (1, 1003, 1, 103, 2002, 5, 120000, 0, 0),
    (1, 1003, 2, 101, 2002, 1, 0, 0, 0),
    (2, 1, 1, 102, 2001, 10, 750000, 200000, 0);
