CREATE TABLE LOAIPHONG (
    MaLoaiPhong varchar(10) PRIMARY KEY,
    TenLoaiPhong nvarchar(50),
    DonGia float,
    KhachToiDa int
);
CREATE TABLE PHONG (
    MaPhong varchar(10) PRIMARY KEY,
    TenPhong nvarchar(50),
    MaLoaiPhong varchar(10) REFERENCES LOAIPHONG(MaLoaiPhong),
    TinhTrangPhong int,
    GhiChu nvarchar(100)
);
CREATE TABLE LOAIKHACH (
    MaLoaiKhach varchar(10) PRIMARY KEY,
    TenLoaiKhach nvarchar(50),
    GhiChu nvarchar(100)
);
CREATE TABLE KHACHHANG (
    MaKH varchar(10) PRIMARY KEY,
    TenKH nvarchar(50),
    GioiTinh nvarchar(10),
    CMND varchar(20),
    DiaChi nvarchar(100),
    SDT varchar(20),
    NgaySinh date,
    MaLoaiKhach varchar(10) REFERENCES LOAIKHACH(MaLoaiKhach)
);
CREATE TABLE NHANVIEN (
    MaNV varchar(10) PRIMARY KEY,
    TenNV nvarchar(50),
    GioiTinh nvarchar(10),
    CMND varchar(20),
    DiaChi nvarchar(100),
    SDT varchar(20),
    NgaySinh date,
    ChucVu nvarchar(50)
);
CREATE TABLE TAIKHOAN (
    UserName varchar(50) PRIMARY KEY,
    PassWord varchar(50),
    MaNV varchar(10) REFERENCES NHANVIEN(MaNV),
    MaQuyen int
);
CREATE TABLE PHIEUDATPHONG (
    MaPD varchar(10) PRIMARY KEY,
    MaKH varchar(10) REFERENCES KHACHHANG(MaKH),
    NgayDen date,
    NgayDi date,
    StatusPD varchar(20),
    SoNguoi int
);
CREATE TABLE CHITIETDATPHONG (
    MaPD varchar(10) REFERENCES PHIEUDATPHONG(MaPD),
    MaPhong varchar(10) REFERENCES PHONG(MaPhong),
    PRIMARY KEY (MaPD, MaPhong)
);
CREATE TABLE HOADON (
    MaHoaDon varchar(10) PRIMARY KEY,
    NgayThanhToan date,
    TongTien float,
    MaPD varchar(10) REFERENCES PHIEUDATPHONG(MaPD),
    MaKH varchar(10) REFERENCES KHACHHANG(MaKH)
);
CREATE TABLE CHITIETHOADON (
    MaHoaDon varchar(10) REFERENCES HOADON(MaHoaDon),
    MaPhong varchar(10) REFERENCES PHONG(MaPhong),
    TenLoaiPhong nvarchar(50),
    SoNgay int,
    TienPhong float,
    DonGia float,
    PRIMARY KEY (MaHoaDon, MaPhong)
);
CREATE TABLE BANGTHAMSO (
    ID int PRIMARY KEY,
    PhuThu float,
    HeSo float
);
INSERT INTO BANGTHAMSO (ID, PhuThu, HeSo) VALUES (1, 0.25, 1.5);
