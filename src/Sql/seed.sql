-- Rows a fresh install needs (SQL Server). Positional inserts in the column order of schema.sql.

-- Settings: tariff kind 2 (stepped), ticket header lines separated by ';'.
insert into setcard values(2, N'BÃI GIỮ XE;Vui lòng giữ vé cẩn thận;Mất vé phạt theo quy định', 'True', 'True', 10, 'True',
    50000, 1300, 1000, 8, '', 1, N'BÁO CÁO BÃI GIỮ XE', newid())

-- Vehicle types; sign '' lets the card's type choose the part. amount is the monthly ticket price.
insert into part values(1, N'Xe máy', 120000, '', 0, newid())
insert into part values(2, N'Ô tô', 1500000, '', 0, newid())

-- Tariffs per kind and part: id, idpart, normal1, normal2, normal3, night, hourbegin, hourend,
-- hourbeginpt, hourendpt, normal4, isadd, unitticket, moneyticket.
-- Kind 0: free.
insert into computer values(0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, newid())
insert into computer values(0, 2, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, newid())
-- Kind 1: day price normal1, night price normal2 (night band 18h to 6h), normal3 per day and night after 12 hours.
insert into computer values(1, 1, 3000, 5000, 8000, 12, 18, 6, 0, 0, 0, 0, 0, 0, newid())
insert into computer values(1, 2, 20000, 30000, 50000, 12, 18, 6, 0, 0, 0, 0, 0, 0, newid())
-- Kind 2: normal1 for the first 4 hours, normal2 for the next 4, normal3 for each further 4 hours;
-- a stay of unitticket minutes or less pays moneyticket.
insert into computer values(2, 1, 3000, 2000, 2000, 5000, 4, 4, 18, 6, 4, 0, 0, 3000, newid())
insert into computer values(2, 2, 25000, 15000, 15000, 50000, 4, 4, 18, 6, 4, 0, 0, 25000, newid())

-- Monthly ticket rules per part: free all day every day.
insert into computerticket values(0, 24, 0, 0, 0, 0, 24, 0, 0, 0, 0, 24, 0, 0, 0, 0, 0, 0, 1, newid())
insert into computerticket values(0, 24, 0, 0, 0, 0, 24, 0, 0, 0, 0, 24, 0, 0, 0, 0, 0, 0, 2, newid())

-- Roles: every right for the administrator, none for the gate operator (who never opens the back office).
insert into functional values('Ad', N'Quản trị', ';11;12;21;22;31;32;33;41;42;43;44;45;51;52;53;54;6;61;62;63;64;7', newid())
insert into functional values('nh', N'Nhân viên', '', newid())

-- Staff cards; pass is the lowercase hex MD5 of the password ('admin' and '123').
insert into usercar values('A0000001', N'Quản trị', '21232f297a57a5a743894a0e4a801fc3', 'admin', 'True', 'True', 'Ad', newid())
insert into usercar values('B0000001', N'Nhân viên', '202cb962ac59075b964b07152d234b70', 'nv01', 'True', 'True', 'nh', newid())
