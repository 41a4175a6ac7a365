CREATE TABLE Image (Id INTEGER PRIMARY KEY AUTOINCREMENT, HinhAnh nvarchar, TieuDe nvarchar, LuotLike int, NguoiDang nvarchar);
