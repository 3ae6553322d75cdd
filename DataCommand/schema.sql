-- The tables that the SQL in DataCommand uses, and the rows that it only ever updates.
-- tbl_kasa is made without islem_no: DataAyarlar.CreateCol adds it (BLLAyarlar.CreateCol() at a start).
CREATE TABLE IF NOT EXISTS tbl_ayarlar (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    satis_sonu_fis INTEGER,
    fis_yazici TEXT,
    barkod_yazici TEXT,
    rapor_yazici TEXT,
    buton_width INTEGER,
    buton_height INTEGER,
    buton_font TEXT,
    buton_font_size INTEGER
);
CREATE TABLE IF NOT EXISTS tbl_barkod (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    barkod_font TEXT,
    barkod_font_size INTEGER,
    urun_font TEXT,
    urun_font_size INTEGER,
    fiyat_font TEXT,
    fiyat_font_size INTEGER,
    etiket_genislik INTEGER,
    etiket_yukseklik INTEGER,
    barkod_genislik INTEGER,
    barkod_yukseklik INTEGER,
    logo_genislik INTEGER,
    logo_yukseklik INTEGER,
    urun_pozisyon TEXT,
    urun_ust INTEGER,
    fiyat_pozisyon TEXT,
    fiyat_ust INTEGER,
    barkod_sol INTEGER,
    barkod_ust INTEGER,
    logo_sol INTEGER,
    logo_ust INTEGER
);
CREATE TABLE IF NOT EXISTS tbl_firma (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    firma_adi TEXT,
    adres TEXT,
    telefon TEXT,
    fax TEXT,
    gsm TEXT,
    mail TEXT,
    web TEXT
);
CREATE TABLE IF NOT EXISTS tbl_kullanici (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kullanici_adi TEXT,
    sifre TEXT
);
CREATE TABLE IF NOT EXISTS tbl_stok (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    sekme TEXT,
    barkod TEXT,
    urun_adi TEXT,
    birim TEXT,
    miktar INTEGER,
    maaliyet REAL,
    birim_fiyat REAL,
    tarih TEXT,
    hizli_satis TEXT
);
CREATE TABLE IF NOT EXISTS tbl_sepet (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    stok_id INTEGER,
    miktar INTEGER,
    birim_fiyat REAL,
    saat TEXT,
    tarih TEXT,
    sepet INTEGER
);
CREATE TABLE IF NOT EXISTS tbl_satis (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    odeme_turu TEXT,
    barkod TEXT,
    urun_adi TEXT,
    miktar INTEGER,
    birim TEXT,
    maaliyet REAL,
    birim_fiyat REAL,
    indirim REAL,
    saat TEXT,
    tarih TEXT,
    islem_no INTEGER,
    stok_id INTEGER
);
CREATE TABLE IF NOT EXISTS tbl_islem_no (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    tarih TEXT
);
CREATE TABLE IF NOT EXISTS tbl_kasa (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    tarih TEXT,
    saat TEXT,
    tur TEXT,
    aciklama TEXT,
    fiyat REAL,
    adet INTEGER,
    gider_tutar REAL
);

INSERT OR IGNORE INTO tbl_ayarlar VALUES (1, 0, '', '', '', 0, 0, '', 0);
INSERT OR IGNORE INTO tbl_barkod VALUES (1, '', 0, '', 0, '', 0, 0, 0, 0, 0, 0, 0, '', 0, '', 0, 0, 0, 0, 0);
INSERT OR IGNORE INTO tbl_firma VALUES (1, '', '', '', '', '', '', '');
INSERT OR IGNORE INTO tbl_kullanici VALUES (1, '', '');
INSERT OR IGNORE INTO tbl_kullanici VALUES (2, '', '');
