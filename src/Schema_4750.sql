-- The tool's own 4750 database (run on SQL Server to create it). The per-machine temp tables are
-- created by the form itself.
CREATE TABLE DM_TT39 (ma_dv nvarchar(50) NOT NULL, MN_5937 nvarchar(2) NULL, bat_loi_trung nvarchar(1) NULL, so_phut_lam nvarchar(3) NULL)
CREATE TABLE DS_HS_LOI (MA_LK nvarchar(50) NOT NULL, LOAI_HS nvarchar(20) NULL, NGAY_RV nvarchar(20) NULL, Khoa nvarchar(200) NULL, LOI nvarchar(MAX) NULL, LOI_4750 nvarchar(MAX) NULL, ngay datetime NULL, ngay_bo_loi datetime NULL)
CREATE TABLE DM_KHOA_AX (ma nvarchar(20) NOT NULL, ten nvarchar(200) NULL)
CREATE TABLE BAO_CAO_ONLINE (ProcessorId nvarchar(50) NOT NULL, tu_ngay date NULL, den_ngay date NULL, so_dong int NULL, ngay datetime NULL)
CREATE TABLE PHIEN_BAN (phien_ban nvarchar(20) NOT NULL, ngay datetime NULL)
