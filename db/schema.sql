-- Schema of the Mirotec Glass Program's SQL Server databases, as the code in src/ uses them:
-- the three catalogs and every table and column that its SQL names, with the types that use
-- implies. The database stand-in in stubs/ runs this file at start (batches split on GO);
-- db/sample.sql adds data for a first start.
-- Tables whose rows the code reads by position (SELECT * and reader[n] / Cells[n]) have a
-- comment saying which column has to sit where.

CREATE DATABASE [Mirotec Glass Factory]
GO
CREATE DATABASE [Yonerge]
GO
CREATE DATABASE [User]
GO

USE [User]
GO
CREATE TABLE [dbo].[UserLogInfo] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [UserName] nvarchar(50) NULL,
    [UserPassword] nvarchar(50) NULL,
    [yetki] nvarchar(50) NULL,
    [bolum] nvarchar(50) NULL
)
GO

USE [Yonerge]
GO
CREATE TABLE [dbo].[Kesim_Yonerge] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Yonerge] nvarchar(MAX) NULL
)
GO
CREATE TABLE [dbo].[Rodaj_Yonerge] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Yonerge] nvarchar(MAX) NULL
)
GO
CREATE TABLE [dbo].[Serigrafi_Yonerge] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Yonerge] nvarchar(MAX) NULL
)
GO
CREATE TABLE [dbo].[Pvb_Yonerge] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Yonerge] nvarchar(MAX) NULL
)
GO
CREATE TABLE [dbo].[LFirin_Yonerge] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Yonerge] nvarchar(MAX) NULL
)
GO
CREATE TABLE [dbo].[otoklav_Yonerge] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Yonerge] nvarchar(MAX) NULL
)
GO
CREATE TABLE [dbo].[vakum_Yonerge] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Yonerge] nvarchar(MAX) NULL
)
GO

USE [Mirotec Glass Factory]
GO
CREATE TABLE [dbo].[LOGGER] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Aciklama] nvarchar(MAX) NULL,
    [Tarih] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[Monitor] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Monitor] nvarchar(MAX) NULL
)
GO
-- Joined to every station's lists: it must not hold a column that those queries name
-- unqualified (ID, Oncelik, Adet ...). SELECT * reads column 2 as the ordered quantity.
CREATE TABLE [dbo].[IsEmri] (
    [IsEmri] nvarchar(50) NOT NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Siparis_Adedi] int NULL,
    [CamTipi] nvarchar(50) NULL,
    [RodajTipi] nvarchar(50) NULL,
    [Serigrafi] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[CamOzellikleri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [CamKodu] nvarchar(50) NULL,
    [CamTipi] nvarchar(50) NULL,
    [RodajTipi] nvarchar(50) NULL,
    [Serigrafi] nvarchar(50) NULL,
    [Serigrafi_Rengi] nvarchar(50) NULL,
    [DisCam_En] float NULL,
    [DisCam_Boy] float NULL,
    [DisCam_mm] float NULL,
    [DisCam_Renk] nvarchar(50) NULL,
    [IcCam_En] float NULL,
    [IcCam_Boy] float NULL,
    [IcCam_mm] float NULL,
    [IcCam_Renk] nvarchar(50) NULL,
    [Bombe] nvarchar(50) NULL,
    [Pvb_renk] nvarchar(50) NULL,
    [Pvb_boy] float NULL,
    [Pvb_mm] float NULL,
    [Srg_Alt] float NULL,
    [Srg_Ust] float NULL,
    [Srg_Sol] float NULL,
    [Srg_Sag] float NULL
)
GO
CREATE TABLE [dbo].[HataKodlari] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [HataKodu] nvarchar(50) NULL,
    [HataAdi] nvarchar(100) NULL,
    [HataAciklama] nvarchar(MAX) NULL,
    [Kesim] bit NULL,
    [Rodaj] bit NULL,
    [Serigrafi] bit NULL,
    [Pvb] bit NULL,
    [LFirin] bit NULL,
    [vakum] bit NULL,
    [otoklav] bit NULL
)
GO
CREATE TABLE [dbo].[GKK_Cam] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [LotNO] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[GKK_Boya] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [LotNO] nvarchar(50) NULL,
    [Renk] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[GKK_Pvb] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [LotNO] nvarchar(50) NULL
)
GO

-- Kesim (cutting)
-- Kesim reads SELECT * by position: 3 IsEmri, 4 Stok_Kodu, 5 UrunKodu, 8 Renk, 9 Kalinlik
-- (grid cells) and 18 the quantity still to cut (reader[18]).
CREATE TABLE [dbo].[Kesim_IsEmri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Oncelik] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [Stok_Kodu] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Stok_Adi] nvarchar(100) NULL,
    [CamTipi] nvarchar(50) NULL,
    [Renk] nvarchar(50) NULL,
    [Kalinlik] nvarchar(50) NULL,
    [En] float NULL,
    [Boy] float NULL,
    [Plaka_Olcusu] nvarchar(50) NULL,
    [Musteri] nvarchar(100) NULL,
    [Siparis_NO] nvarchar(50) NULL,
    [Siparis_Tarihi] datetime NULL,
    [Termin_Tarihi] datetime NULL,
    [Aciklama] nvarchar(MAX) NULL,
    [Siparis_Miktari] int NULL
)
GO
-- reader[7] after SELECT * is Uretim_Adedi.
CREATE TABLE [dbo].[Kesim_Uretim] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [LotNO] nvarchar(50) NULL,
    [Plaka_Adedi] int NULL,
    [Uretim_Adedi] int NULL,
    [Fire_Adedi] int NULL,
    [Fire_Kodu] nvarchar(MAX) NULL,
    [UretimM2] float NULL,
    [FireM2] float NULL,
    [CamTarafi] nvarchar(50) NULL,
    [Guncellenme_Tarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[Kesim_Stok] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL,
    [CamTarafi] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[Kesim_BakimAriza] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Proses] nvarchar(50) NULL,
    [Bakim_Nedeni] nvarchar(MAX) NULL,
    [Baslangic] nvarchar(50) NULL,
    [Bitis] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[Kesim_MesajIstekBildiri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Bolum] nvarchar(50) NULL,
    [Mesaj] nvarchar(MAX) NULL
)
GO

-- Rodaj (edge grinding)
-- reader[7] after SELECT * is Adet, the count still to grind.
CREATE TABLE [dbo].[Rodaj_Yapilacaklar] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [Oncelik] nvarchar(50) NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [CamTarafi] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
-- reader[7] after SELECT * is Uretim_Adedi.
CREATE TABLE [dbo].[Rodaj_Uretim] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [CamTarafi] nvarchar(50) NULL,
    [RodajTipi] nvarchar(50) NULL,
    [Uretim_Adedi] int NULL,
    [Fire_Adedi] int NULL,
    [Fire_Kodu] nvarchar(MAX) NULL,
    [UretimM2] float NULL,
    [FireM2] float NULL,
    [Guncellenme_Tarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[Rodaj_Stok] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [CamTarafi] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
CREATE TABLE [dbo].[Rodaj_BakimAriza] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Proses] nvarchar(50) NULL,
    [Bakim_Nedeni] nvarchar(MAX) NULL,
    [Baslangic] nvarchar(50) NULL,
    [Bitis] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[Rodaj_CalisanKisilerNot] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [CalisanKisi] nvarchar(MAX) NULL,
    [Nott] nvarchar(MAX) NULL,
    [GuncellemeTarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[Rodaj_MesajIstekBildiri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Bolum] nvarchar(50) NULL,
    [Mesaj] nvarchar(MAX) NULL
)
GO

-- Serigrafi (screen printing)
-- reader[6] after SELECT * is Adet.
CREATE TABLE [dbo].[Serigrafi_Yapilacaklar] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [Oncelik] nvarchar(50) NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL,
    [CamTarafi] nvarchar(50) NULL,
    [Serigrafi_Rengi] nvarchar(50) NULL
)
GO
-- reader[8] after SELECT * is Uretim_Adedi.
CREATE TABLE [dbo].[Serigrafi_Uretim] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [BaskiRengi] nvarchar(50) NULL,
    [BaskiKalinlik] nvarchar(50) NULL,
    [BoyaPartiNO] nvarchar(50) NULL,
    [Uretim_Adedi] int NULL,
    [Fire_Adedi] int NULL,
    [Fire_Kodu] nvarchar(MAX) NULL,
    [UretimM2] float NULL,
    [FireM2] float NULL,
    [Guncellenme_Tarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[Serigrafi_Stok] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
CREATE TABLE [dbo].[Serigrafi_BakimAriza] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Proses] nvarchar(50) NULL,
    [Bakim_Nedeni] nvarchar(MAX) NULL,
    [Baslangic] nvarchar(50) NULL,
    [Bitis] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[Serigrafi_MesajIstekBildiri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Bolum] nvarchar(50) NULL,
    [Mesaj] nvarchar(MAX) NULL
)
GO

-- Temper (tempering, no screen of its own: only its to-do list and stock are written)
CREATE TABLE [dbo].[Temper_Yapilacaklar] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [Oncelik] nvarchar(50) NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL,
    [CamTarafi] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[Temper_Stok] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL
)
GO

-- Pvb (PVB interlayer)
-- reader[6] after SELECT * is Adet.
CREATE TABLE [dbo].[Pvb_Yapilacaklar] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [Oncelik] nvarchar(50) NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL,
    [CamTarafi] nvarchar(50) NULL
)
GO
-- reader[9] after SELECT * is Uretim_Adedi.
CREATE TABLE [dbo].[Pvb_Uretim] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [PVB_En] nvarchar(50) NULL,
    [Renk_Bandi] nvarchar(50) NULL,
    [PVB_PartiNO] nvarchar(50) NULL,
    [Cam_Tipi] nvarchar(50) NULL,
    [Uretim_Adedi] int NULL,
    [Fire_Adedi] int NULL,
    [Fire_Kodu] nvarchar(MAX) NULL,
    [UretimM2] float NULL,
    [FireM2] float NULL,
    [Guncellenme_Tarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[Pvb_Stok] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
CREATE TABLE [dbo].[Pvb_BakimAriza] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Proses] nvarchar(50) NULL,
    [Bakim_Nedeni] nvarchar(MAX) NULL,
    [Baslangic] nvarchar(50) NULL,
    [Bitis] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[Pvb_CalisanKisilerNot] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [CalisanKisi] nvarchar(MAX) NULL,
    [Nott] nvarchar(MAX) NULL,
    [GuncellemeTarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[Pvb_MesajIstekBildiri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Bolum] nvarchar(50) NULL,
    [Mesaj] nvarchar(MAX) NULL
)
GO

-- LFirin (laminating oven)
-- reader[6] after SELECT * is Adet.
CREATE TABLE [dbo].[LFirin_Yapilacaklar] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [Oncelik] nvarchar(50) NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL,
    [CamTarafi] nvarchar(50) NULL
)
GO
-- reader[12] after SELECT * is Uretim_Adedi.
CREATE TABLE [dbo].[LFirin_Uretim] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [Vardiya] nvarchar(50) NULL,
    [VagonNO] nvarchar(50) NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Sol] nvarchar(50) NULL,
    [Orta] nvarchar(50) NULL,
    [Sag] nvarchar(50) NULL,
    [Saat] nvarchar(50) NULL,
    [Durum] nvarchar(50) NULL,
    [Uretim_Adedi] int NULL,
    [Fire_Adedi] int NULL,
    [Fire_Kodu] nvarchar(MAX) NULL,
    [UretimM2] float NULL,
    [FireM2] float NULL,
    [Guncellenme_Tarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[LFirin_Stok] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
CREATE TABLE [dbo].[LFirin_MesajIstekBildiri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Bolum] nvarchar(50) NULL,
    [Mesaj] nvarchar(MAX) NULL
)
GO

-- Vakum (vacuum)
-- reader[6] after SELECT * is Adet.
CREATE TABLE [dbo].[Vakum_Yapilacaklar] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [Oncelik] nvarchar(50) NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
-- reader[5] after SELECT * is Uretim_Adedi.
CREATE TABLE [dbo].[vakum_Uretim] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Uretim_Adedi] int NULL,
    [Fire_Adedi] int NULL,
    [Fire_Kodu] nvarchar(MAX) NULL,
    [UretimM2] float NULL,
    [FireM2] float NULL,
    [Guncellenme_Tarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[vakum_Stok] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
CREATE TABLE [dbo].[vakum_MesajIstekBildiri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Bolum] nvarchar(50) NULL,
    [Mesaj] nvarchar(MAX) NULL
)
GO

-- Otoklav (autoclave)
-- reader[6] after SELECT * is Adet.
CREATE TABLE [dbo].[Otoklav_Yapilacaklar] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [Oncelik] nvarchar(50) NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
-- reader[6] after SELECT * is Uretim_Adedi.
CREATE TABLE [dbo].[otoklav_Uretim] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Yeniden_Islem_Adedi] int NULL,
    [Uretim_Adedi] int NULL,
    [Fire_Adedi] int NULL,
    [Fire_Kodu] nvarchar(MAX) NULL,
    [UretimM2] float NULL,
    [FireM2] float NULL,
    [Guncellenme_Tarihi] datetime NULL
)
GO
CREATE TABLE [dbo].[otoklav_Stok] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Kullanici] nvarchar(50) NULL,
    [Tarih] datetime NULL,
    [IsEmri] nvarchar(50) NULL,
    [UrunKodu] nvarchar(50) NULL,
    [Adet] int NULL
)
GO
CREATE TABLE [dbo].[otoklav_MesajIstekBildiri] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Tarih] datetime NULL,
    [Bolum] nvarchar(50) NULL,
    [Mesaj] nvarchar(MAX) NULL
)
GO
