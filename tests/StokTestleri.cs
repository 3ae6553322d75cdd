/*
 * Tests saving, finding, updating and deleting stock, the stock totals and barcode lists, and
 * profit by date range.
 */
using System.Linq;
using BusinessLogicLayer;
using Models;
using Xunit;

namespace Tests
{
    public class StokTestleri : VeriTabaniTesti
    {
        [Fact]
        public void Stok_KaydetBulGuncelleSil()
        {
            // A zero quantity is refused on save.
            Assert.False(StokEkle("111", "Ekmek", 0, 3, 5));
            Assert.True(StokEkle("111", "Ekmek", 10, 3, 5, "Fırın", "Evet"));
            Assert.True(StokEkle("222", "Süt", 8, 20, 25));

            // Found by id with an empty barcode, or by barcode with id 0; both empty give null.
            ModelStok ekmek = Assert.Single(BLLStok.StokTekBilgiGetir(1, ""));
            Assert.Equal(("111", "Ekmek", "Adet", 10, 3.0, 5.0, "Fırın", "Evet"), (ekmek.Barkod, ekmek.Urun_adi, ekmek.Birim, ekmek.Miktar, ekmek.Maaliyet, ekmek.Birim_fiyat, ekmek.Sekme, ekmek.Hizli_satis));
            Assert.Equal("Süt", Assert.Single(BLLStok.StokTekBilgiGetir(0, "222")).Urun_adi);
            Assert.Null(BLLStok.StokTekBilgiGetir(0, ""));

            // A quantity of 0 is accepted on update, unlike on save.
            ModelStok yeni = new ModelStok { Id = 1, Sekme = "Fırın", Barkod = "111", Urun_adi = "Tam buğday ekmek", Birim = "Adet", Miktar = 0, Maaliyet = 4, Birim_fiyat = 6, Hizli_satis = "Hayır" };
            Assert.True(BLLStok.StokGuncelle(yeni));
            ekmek = Assert.Single(BLLStok.StokTekBilgiGetir(1, ""));
            Assert.Equal(("Tam buğday ekmek", 0, 4.0, 6.0, "Hayır"), (ekmek.Urun_adi, ekmek.Miktar, ekmek.Maaliyet, ekmek.Birim_fiyat, ekmek.Hizli_satis));
            yeni.Barkod = "222";
            // An update with barcode 222, already used by item 2, still returns true, and item 2
            // keeps its name.
            Assert.True(BLLStok.StokGuncelle(yeni));
            Assert.Equal("Süt", Assert.Single(BLLStok.StokTekBilgiGetir(2, "")).Urun_adi);
            yeni.Birim_fiyat = 0;
            // A zero price is refused on update.
            Assert.False(BLLStok.StokGuncelle(yeni));

            Assert.False(BLLStok.StokSil(0));
            Assert.True(BLLStok.StokSil(1));
            Assert.Equal(2, Assert.Single(BLLStok.Stoklar()).Id);
        }

        [Fact]
        public void StoklarVeBarkodListesi_ToplamlarVeKarHesaplanir()
        {
            StokEkle("111", "Ekmek", 10, 3, 5);
            StokEkle("222", "Süt", 4, 20, 25);

            var stoklar = BLLStok.Stoklar();
            // Newest first; Süt gives 4 × 20 = 80 cost, 4 × 25 = 100 sales and 20 profit.
            Assert.Equal(new[] { 2, 1 }, stoklar.Select(s => s.Id));
            Assert.Equal((80.0, 100.0, 20.0, Bugun), (stoklar[0].Toplam_maaliyet, stoklar[0].Toplam_satis, stoklar[0].Kar_tutari, stoklar[0].Tarih));
            Assert.Equal((30.0, 50.0, 20.0), (stoklar[1].Toplam_maaliyet, stoklar[1].Toplam_satis, stoklar[1].Kar_tutari));

            Assert.Equal(new[] { (2, "222", "Süt", 25.0), (1, "111", "Ekmek", 5.0) },
                BLLStok.BarkodListesi().Select(s => (s.Id, s.Barkod, s.Urun_adi, s.Birim_fiyat)));
        }

        [Fact]
        public void KarHesapla_SatislarinKariniVerir_TarihAraligiSuzer()
        {
            StokEkle("111", "Ekmek", 10, 3, 5);
            StokEkle("222", "Süt", 4, 20, 25);
            BLLPerakende.PerakendeSepetKaydi(1, 1, 3, 5);
            BLLPerakende.PerakendeSepetKaydi(2, 1, 1, 25);
            // Sales are 3 × 5 for Ekmek and 25 for Süt with a discount of 2, which puts 1 on each
            // line.
            Sat("Nakit", 2);

            var kar = BLLStok.KarHesaplaListesi();
            Assert.Equal(new[] { "Süt", "Ekmek" }, kar.Select(s => s.Urun_adi));
            // Ekmek: cost 3 × 3 = 9, sales 15, profit 6; the discount of 1 isn't taken off the
            // profit.
            Assert.Equal((3, 9.0, 15.0, 6.0, 1.0, Bugun), (kar[1].Miktar, kar[1].Toplam_maaliyet, kar[1].Toplam_satis, kar[1].Kar_tutari, kar[1].Indirim, kar[1].Tarih));

            Assert.Equal(2, BLLStok.KarHesaplaListesiTarihlerArasi(Bugun, Bugun).Count);
            Assert.Empty(BLLStok.KarHesaplaListesiTarihlerArasi("2000-01-01", "2000-12-31"));
            // A null start date gives null, not an empty list.
            Assert.Null(BLLStok.KarHesaplaListesiTarihlerArasi(null, Bugun));
        }
    }
}
