-- The server table of the Vega orders: one row an order line. Aktarildi is set to 1 once the
-- order's file has been written.
CREATE TABLE VegaSiparis (
    SiparisNo NVARCHAR(50) NOT NULL,
    Barkod NVARCHAR(50) NULL,
    Miktar INT NOT NULL,
    Aktarildi BIT NOT NULL DEFAULT 0
);
