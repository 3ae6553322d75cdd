/*
 * Round-trip tests for the two settings tables, plus a check that the till-table upgrade reports a
 * change only the first time after the schema.
 */
using BusinessLogicLayer;
using Models;
using Xunit;

namespace Tests
{
    public class AyarlarTestleri : VeriTabaniTesti
    {
        [Fact]
        public void AyarlariGuncelle_AyarlariGetirYeniDegerleriVerir()
        {
            ModelAyarlar ayarlar = new ModelAyarlar { Satis_sonu_fis = 1, Fis_yazici = "Fiş", Barkod_yazici = "Etiket", Rapor_yazici = "Rapor", Buton_width = 120, Buton_height = 60, Buton_font = "Arial", Font_size = 12 };

            Assert.True(BLLAyarlar.AyarlariGuncelle(ayarlar));
            // AyniAlanlar compares every public property by reflection, so a property added to the
            // model but not saved makes this test fail.
            AyniAlanlar(ayarlar, BLLAyarlar.AyarlariGetir());
        }

        [Fact]
        public void BarkodAyarlariGuncelle_BarkodAyarlariGetirYeniDegerleriVerir()
        {
            // Each int gets its own value, so two swapped columns would show up as a failure.
            ModelBarkod barkod = new ModelBarkod
            {
                Barkod_font = "Code128", Barkod_font_size = 1, Urun_font = "Arial", Urun_font_size = 2, Fiyat_font = "Tahoma", Fiyat_font_size = 3,
                Etiket_genislik = 4, Etiket_yukseklik = 5, Barkod_genislik = 6, Barkod_yukseklik = 7, Logo_genislik = 8, Logo_yukseklik = 9,
                Urun_pozisyon = "Sol", Urun_ust = 10, Fiyat_pozisyon = "Sağ", Fiyat_ust = 11, Barkod_sol = 12, Barkod_ust = 13, Logo_sol = 14, Logo_ust = 15
            };

            Assert.True(BLLAyarlar.BarkodAyarlariGuncelle(barkod));
            AyniAlanlar(barkod, BLLAyarlar.BarkodAyarlariGetir());
        }

        [Fact]
        public void CreateCol_IslemNoYokkenEkler_IkinciKezFalse()
        {
            // The base constructor has already run CreateCol, so the tables are rebuilt here to
            // give CreateCol a table without the column.
            SemaUygula();

            Assert.True(BLLAyarlar.CreateCol());
            // A till write between the two calls shows that the upgraded table takes new rows.
            Assert.True(BLLKasa.KasaGelirGiderEkle(new ModelKasa { Tarih = "2026-01-05", Saat = "10:00", Tur = "Nakit", Aciklama = "Satış", Fiyat = 10, Miktar = 1 }));
            // Now that the column exists, a second upgrade returns false.
            Assert.False(BLLAyarlar.CreateCol());
        }
    }
}
