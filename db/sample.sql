-- Sample data for a first start of the Mirotec Glass Program; runs after db/schema.sql.
-- Logins (user name / password):
--   kesim / 1234      Kesim operator      (bolum 'kesim')
--   rodaj / 1234      Rodaj operator      (bolum 'rodaj')
--   serigrafi / 1234  Serigrafi operator  (bolum 'Serigrafi')
--   pvb / 1234        PVB operator        (bolum 'Pvb')
--   lfirin / 1234     LamineFirin operator (bolum 'LFirin')
--   vakum / 1234      Vakum operator      (bolum 'vakum')
--   otoklav / 1234    Otoklav operator    (bolum 'otoklav')
--   admin / 1234      supervisor of every station, PVB included (yetki 'admin')
-- Work orders: IE-24001 (laminated, screen printed, on every station's to-do list),
-- IE-24002 (tempered) and IE-24003 (laminated, no print), each at the cutting station.

USE [User]
GO
INSERT INTO [UserLogInfo] ([UserName],[UserPassword],[yetki],[bolum]) VALUES
    (N'kesim', N'1234', N'kullanici', N'kesim'),
    (N'rodaj', N'1234', N'kullanici', N'rodaj'),
    (N'serigrafi', N'1234', N'kullanici', N'Serigrafi'),
    (N'pvb', N'1234', N'kullanici', N'Pvb'),
    (N'lfirin', N'1234', N'kullanici', N'LFirin'),
    (N'vakum', N'1234', N'kullanici', N'vakum'),
    (N'otoklav', N'1234', N'kullanici', N'otoklav'),
    (N'admin', N'1234', N'admin', N'Yönetim')
GO

USE [Yonerge]
GO
INSERT INTO [Kesim_Yonerge] ([Tarih],[Yonerge]) VALUES (GETDATE(), N'IE-24001 kesiminde Büyük Cam (Dış) önce kesilecek, plakalar 3210x2250 kullanılacak.')
GO
INSERT INTO [Rodaj_Yonerge] ([Tarih],[Yonerge]) VALUES (GETDATE(), N'IE-24001 için kenarlar düz rodaj, köşeler 2 mm pah kırılacak.')
GO
INSERT INTO [Serigrafi_Yonerge] ([Tarih],[Yonerge]) VALUES (GETDATE(), N'IE-24001 iç camlara siyah baskı, kenar boşlukları teknik resme göre.')
GO
INSERT INTO [Pvb_Yonerge] ([Tarih],[Yonerge]) VALUES (GETDATE(), N'PVB odası nemi %30 altında tutulacak, 0.76 mm şeffaf PVB kullanılacak.')
GO
INSERT INTO [LFirin_Yonerge] ([Tarih],[Yonerge]) VALUES (GETDATE(), N'Fırın sıcaklığı vardiya başında kontrol edilip deftere yazılacak.')
GO
INSERT INTO [vakum_Yonerge] ([Tarih],[Yonerge]) VALUES (GETDATE(), N'Vakum torbaları her kullanımdan önce sızdırmazlık için kontrol edilecek.')
GO
INSERT INTO [otoklav_Yonerge] ([Tarih],[Yonerge]) VALUES (GETDATE(), N'IE-24001 partisi standart laminasyon programı ile çalıştırılacak.')
GO

USE [Mirotec Glass Factory]
GO
INSERT INTO [CamOzellikleri] ([CamKodu],[CamTipi],[RodajTipi],[Serigrafi],[Serigrafi_Rengi],[DisCam_En],[DisCam_Boy],[DisCam_mm],[DisCam_Renk],[IcCam_En],[IcCam_Boy],[IcCam_mm],[IcCam_Renk],[Bombe],[Pvb_renk],[Pvb_boy],[Pvb_mm],[Srg_Alt],[Srg_Ust],[Srg_Sol],[Srg_Sag]) VALUES
    (N'MRT-1001', N'LAMİNE CAM', N'Düz Rodaj', N'Var', N'Siyah', 1500, 1000, 4, N'Şeffaf', 1490, 990, 4, N'Yeşil', N'Yok', N'Şeffaf', 1000, 0.76, 25, 60, 25, 25),
    (N'MRT-1002', N'Temperli Cam', N'Bizote Rodaj', N'Yok', NULL, 1200, 800, 6, N'Füme', 1200, 800, 6, N'Füme', N'Yok', NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (N'MRT-1003', N'LAMİNE CAM', N'Düz Rodaj', N'Yok', NULL, 900, 600, 3, N'Şeffaf', 890, 590, 3, N'Şeffaf', N'Var', N'Şeffaf', 600, 0.38, NULL, NULL, NULL, NULL)
GO
INSERT INTO [IsEmri] ([IsEmri],[UrunKodu],[Siparis_Adedi],[CamTipi],[RodajTipi],[Serigrafi]) VALUES
    (N'IE-24001', N'MRT-1001', 50, N'LAMİNE CAM', N'Düz Rodaj', N'Var'),
    (N'IE-24002', N'MRT-1002', 30, N'Temperli Cam', N'Bizote Rodaj', N'Yok'),
    (N'IE-24003', N'MRT-1003', 20, N'LAMİNE CAM', N'Düz Rodaj', N'Yok')
GO
INSERT INTO [HataKodlari] ([HataKodu],[HataAdi],[HataAciklama],[Kesim],[Rodaj],[Serigrafi],[Pvb],[LFirin],[vakum],[otoklav]) VALUES
    (N'G01', N'Kırık Cam', N'Taşıma veya işlem sırasında kırılan cam', 1, 1, 1, 1, 1, 1, 1),
    (N'K01', N'Ölçü Hatası', N'Kesim ölçüsü teknik resimden farklı', 1, 0, 0, 0, 0, 0, 0),
    (N'K02', N'Plaka Hatası', N'Plakada kabarcık, çizik veya leke', 1, 0, 0, 0, 0, 0, 0),
    (N'R01', N'Kenar Kırığı', N'Rodajda kenarda oluşan kırık veya çatlak', 0, 1, 0, 0, 0, 0, 0),
    (N'R02', N'Rodaj Çiziği', N'Yüzeyde taş veya taşıma çiziği', 0, 1, 0, 0, 0, 0, 0),
    (N'S01', N'Baskı Hatası', N'Baskıda kayma, eksik veya taşma', 0, 0, 1, 0, 0, 0, 0),
    (N'S02', N'Boya Akması', N'Boya kalınlığı düzensiz, akma izi var', 0, 0, 1, 0, 0, 0, 0),
    (N'P01', N'PVB Kayması', N'PVB cam kenarından içeride kaldı', 0, 0, 0, 1, 0, 0, 0),
    (N'L01', N'Hava Kabarcığı', N'Camlar arasında hava kaldı', 0, 0, 0, 0, 1, 1, 1),
    (N'V01', N'Vakum Kaçağı', N'Torba vakumu tutmadı', 0, 0, 0, 0, 0, 1, 0),
    (N'O01', N'Delaminasyon', N'Otoklav sonrası katmanlar ayrıldı', 0, 0, 0, 0, 0, 0, 1)
GO
INSERT INTO [GKK_Cam] ([LotNO]) VALUES (N'LOT-CAM-2401'), (N'LOT-CAM-2402')
GO
INSERT INTO [GKK_Boya] ([LotNO],[Renk]) VALUES (N'LOT-BOYA-2401', N'Siyah'), (N'LOT-BOYA-2402', N'Beyaz')
GO
INSERT INTO [GKK_Pvb] ([LotNO]) VALUES (N'LOT-PVB-2401')
GO

-- To-do lists. Kesim: one row per glass side (Stok_Kodu ends in BT = outer, KT = inner).
INSERT INTO [Kesim_IsEmri] ([Oncelik],[Tarih],[IsEmri],[Stok_Kodu],[UrunKodu],[Stok_Adi],[CamTipi],[Renk],[Kalinlik],[En],[Boy],[Plaka_Olcusu],[Musteri],[Siparis_NO],[Siparis_Tarihi],[Termin_Tarihi],[Aciklama],[Siparis_Miktari]) VALUES
    (N'1', GETDATE()-1, N'IE-24001', N'MRT-1001-BT', N'MRT-1001', N'MRT-1001 Dış Cam 4 mm Şeffaf', N'LAMİNE CAM', N'Şeffaf', N'4', 1500, 1000, N'3210x2250', N'Anadolu Otomotiv', N'SP-24-118', GETDATE()-1, GETDATE(), N'', 30),
    (N'1', GETDATE()-1, N'IE-24001', N'MRT-1001-KT', N'MRT-1001', N'MRT-1001 İç Cam 4 mm Yeşil', N'LAMİNE CAM', N'Yeşil', N'4', 1490, 990, N'3210x2250', N'Anadolu Otomotiv', N'SP-24-118', GETDATE()-1, GETDATE(), N'', 30),
    (N'2', GETDATE()-1, N'IE-24002', N'MRT-1002-BT', N'MRT-1002', N'MRT-1002 Temper Cam 6 mm Füme', N'Temperli Cam', N'Füme', N'6', 1200, 800, N'3210x2250', N'Ege Karoser', N'SP-24-121', GETDATE()-1, GETDATE(), N'', 30),
    (N'Acil', GETDATE(), N'IE-24003', N'MRT-1003-BT', N'MRT-1003', N'MRT-1003 Dış Cam 3 mm Şeffaf', N'LAMİNE CAM', N'Şeffaf', N'3', 900, 600, N'2550x1605', N'Marmara Raylı Sistem', N'SP-24-125', GETDATE(), GETDATE(), N'Müşteri acil istedi', 20),
    (N'Acil', GETDATE(), N'IE-24003', N'MRT-1003-KT', N'MRT-1003', N'MRT-1003 İç Cam 3 mm Şeffaf', N'LAMİNE CAM', N'Şeffaf', N'3', 890, 590, N'2550x1605', N'Marmara Raylı Sistem', N'SP-24-125', GETDATE(), GETDATE(), N'Müşteri acil istedi', 20)
GO
INSERT INTO [Rodaj_Yapilacaklar] ([Kullanici],[Tarih],[Oncelik],[IsEmri],[UrunKodu],[CamTarafi],[Adet]) VALUES
    (N'kesim', GETDATE()-1, N'1', N'IE-24001', N'MRT-1001', N'Büyük Cam (Dış)', 10),
    (N'kesim', GETDATE()-1, N'1', N'IE-24001', N'MRT-1001', N'Küçük Cam (İç)', 10)
GO
INSERT INTO [Serigrafi_Yapilacaklar] ([Kullanici],[Tarih],[Oncelik],[IsEmri],[UrunKodu],[Adet],[CamTarafi],[Serigrafi_Rengi]) VALUES
    (N'rodaj', GETDATE()-1, N'1', N'IE-24001', N'MRT-1001', 8, N'Küçük Cam (İç)', N'Siyah')
GO
INSERT INTO [Temper_Yapilacaklar] ([Kullanici],[Tarih],[Oncelik],[IsEmri],[UrunKodu],[Adet],[CamTarafi]) VALUES
    (N'rodaj', GETDATE()-1, N'2', N'IE-24002', N'MRT-1002', 12, N'Temper Camı')
GO
INSERT INTO [LFirin_Yapilacaklar] ([Kullanici],[Tarih],[Oncelik],[IsEmri],[UrunKodu],[Adet],[CamTarafi]) VALUES
    (N'rodaj', GETDATE()-1, N'1', N'IE-24001', N'MRT-1001', 6, N'Büyük Cam (Dış)'),
    (N'serigrafi', GETDATE()-1, N'1', N'IE-24001', N'MRT-1001', 2, N'Küçük Cam (İç)')
GO
INSERT INTO [Pvb_Yapilacaklar] ([Kullanici],[Tarih],[Oncelik],[IsEmri],[UrunKodu],[Adet],[CamTarafi]) VALUES
    (N'lfirin', GETDATE()-1, N'1', N'IE-24001', N'MRT-1001', 2, N'Takım (İç + Dış)')
GO
INSERT INTO [Vakum_Yapilacaklar] ([Kullanici],[Tarih],[Oncelik],[IsEmri],[UrunKodu],[Adet]) VALUES
    (N'admin', GETDATE()-1, N'1', N'IE-24001', N'MRT-1001', 1)
GO
INSERT INTO [Otoklav_Yapilacaklar] ([Kullanici],[Tarih],[Oncelik],[IsEmri],[UrunKodu],[Adet]) VALUES
    (N'vakum', GETDATE()-1, N'1', N'IE-24001', N'MRT-1001', 1)
GO

-- Stock waiting at each station, for the next station to take.
INSERT INTO [Kesim_Stok] ([Kullanici],[Tarih],[IsEmri],[UrunKodu],[Adet],[CamTarafi]) VALUES
    (N'kesim', GETDATE()-1, N'IE-24001', N'MRT-1001', 10, N'Büyük Cam (Dış)'),
    (N'kesim', GETDATE()-1, N'IE-24001', N'MRT-1001', 10, N'Küçük Cam (İç)')
GO
INSERT INTO [Rodaj_Stok] ([Kullanici],[Tarih],[IsEmri],[UrunKodu],[CamTarafi],[Adet]) VALUES
    (N'rodaj', GETDATE()-1, N'IE-24001', N'MRT-1001', N'Büyük Cam (Dış)', 6),
    (N'rodaj', GETDATE()-1, N'IE-24001', N'MRT-1001', N'Küçük Cam (İç)', 8)
GO
INSERT INTO [Serigrafi_Stok] ([Kullanici],[Tarih],[IsEmri],[UrunKodu],[Adet]) VALUES
    (N'serigrafi', GETDATE()-1, N'IE-24001', N'MRT-1001', 2)
GO
INSERT INTO [LFirin_Stok] ([Kullanici],[Tarih],[IsEmri],[UrunKodu],[Adet]) VALUES
    (N'lfirin', GETDATE()-1, N'IE-24001', N'MRT-1001', 2)
GO
INSERT INTO [Pvb_Stok] ([Kullanici],[Tarih],[IsEmri],[UrunKodu],[Adet]) VALUES
    (N'admin', GETDATE()-1, N'IE-24001', N'MRT-1001', 1)
GO
INSERT INTO [vakum_Stok] ([Kullanici],[Tarih],[IsEmri],[UrunKodu],[Adet]) VALUES
    (N'vakum', GETDATE()-1, N'IE-24001', N'MRT-1001', 1)
GO

-- The staff notes are updated in place on the day of the newest row, and a new row is added
-- only when that row is older than today, so each table starts with yesterday's row.
INSERT INTO [Rodaj_CalisanKisilerNot] ([Tarih],[CalisanKisi],[Nott]) VALUES (GETDATE()-1, N'Ahmet Yılmaz, Mehmet Kaya', N'Rodaj-1 taşı değiştirildi.')
GO
INSERT INTO [Pvb_CalisanKisilerNot] ([Tarih],[CalisanKisi],[Nott]) VALUES (GETDATE()-1, N'Ayşe Demir, Fatma Şahin', N'PVB rulosu yenilendi.')
GO

INSERT INTO [Kesim_MesajIstekBildiri] ([Tarih],[Bolum],[Mesaj]) VALUES (GETDATE(), N'Kesim-1', N'LOT-CAM-2402 plakaları depodan istendi.')
GO
INSERT INTO [Rodaj_MesajIstekBildiri] ([Tarih],[Bolum],[Mesaj]) VALUES (GETDATE(), N'Rodaj-1', N'Rodaj taşı siparişi verildi.')
GO
INSERT INTO [Serigrafi_MesajIstekBildiri] ([Tarih],[Bolum],[Mesaj]) VALUES (GETDATE(), N'Serigrafi-1', N'Siyah boya azaldı, LOT-BOYA-2401 istendi.')
GO
INSERT INTO [Pvb_MesajIstekBildiri] ([Tarih],[Bolum],[Mesaj]) VALUES (GETDATE(), N'Pvb-1', N'Şeffaf PVB rulosu bitmek üzere.')
GO
INSERT INTO [LFirin_MesajIstekBildiri] ([Tarih],[Bolum],[Mesaj]) VALUES (GETDATE(), N'LFirin-1', N'2 numaralı vagonun tekerleği onarıma gitti.')
GO
INSERT INTO [vakum_MesajIstekBildiri] ([Tarih],[Bolum],[Mesaj]) VALUES (GETDATE(), N'Vakum-1', N'Yedek vakum torbası istendi.')
GO
INSERT INTO [otoklav_MesajIstekBildiri] ([Tarih],[Bolum],[Mesaj]) VALUES (GETDATE(), N'Otoklav-1', N'Otoklav bakımı cuma günü yapılacak.')
GO
