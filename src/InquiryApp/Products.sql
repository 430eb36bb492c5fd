-- The table MainWindow looks product codes up in, in the shop's database on the SQL Server that
-- the ServerIp setting names. SpecialPrice is NULL when the product has no special price.
CREATE TABLE Products (
    Code NVARCHAR(50) NOT NULL PRIMARY KEY,
    Description NVARCHAR(200) NOT NULL,
    Price DECIMAL(10, 2) NOT NULL,
    SpecialPrice DECIMAL(10, 2) NULL
);
