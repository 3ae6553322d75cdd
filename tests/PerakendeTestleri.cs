/*
 * Tests for the basket (add, set quantity, remove, cancel), barcode and quick-sale lookups, and
 * sales that write sale lines, till rows and stock counts.
 */
using System;
using System.Linq;
using BusinessLogicLayer;
using Xunit;

namespace Tests
{
    public class PerakendeTestleri : VeriTabaniTesti
    {
        [Fact]
        public void Sepet_EkleArttirGetirSilIptal()
        {
            StokEkle("111", "Ekmek", 10, 3, 5);
            StokEkle("222", "Süt", 10, 20, 25);

            // Arguments are stock id, basket, quantity and price; a quantity of 0 adds one piece
            // to the line.
            Assert.True(BLLPerakende.PerakendeSepetKaydi(1, 1, 0, 2.5));
            Assert.True(BLLPerakende.PerakendeSepetKaydi(1, 2, 0, 2.5));
            Assert.True(BLLPerakende.PerakendeSepetKaydi(1, 1, 0, 2.5));
            Assert.Equal(2, Assert.Single(BLLPerakende.SepetiGetir(1)).Miktar);
            Assert.Equal(1, Assert.Single(BLLPerakende.SepetiGetir(2)).Miktar);
            // A zero price and a zero stock id are both refused.
            Assert.False(BLLPerakende.PerakendeSepetKaydi(1, 1, 0, 0));
            Assert.False(BLLPerakende.PerakendeSepetKaydi(0, 1, 1, 5));
            // A nonzero quantity replaces the line's quantity (1 becomes 5) rather than adding to
            // it.
            Assert.True(BLLPerakende.PerakendeSepetKaydi(1, 2, 5, 2.5));
            Assert.Equal(5, BLLPerakende.SepetiGetir(2)[0].Miktar);

            Assert.True(BLLPerakende.PerakendeSepetKaydi(2, 1, 2, 3));
            // Lines: 2 × 2.5 = 5 and 2 × 3 = 6; Genel_tutar runs 5 then 11.
            Assert.Equal(new[] { ("111", "Ekmek", 5.0, 5.0), ("222", "Süt", 6.0, 11.0) },
                BLLPerakende.SepetiGetir(1).Select(s => (s.Barkod, s.Urun_adi, s.Tutar, s.Genel_tutar)));
            // Basket 4 gives null, while an emptied basket 1 gives an empty list, so callers need
            // both checks.
            Assert.Null(BLLPerakende.SepetiGetir(4));

            // Removes product 1 from basket 1; the line left shows the product id 2 as its Id.
            Assert.True(BLLPerakende.PerakendeyiSepettenSil(1, 1));
            Assert.Equal(2, Assert.Single(BLLPerakende.SepetiGetir(1)).Id);
            // Cancelling clears basket 1 only; basket 2 is unchanged, and basket 4 returns false.
            Assert.True(BLLPerakende.PerakendeSatisIptal(1));
            Assert.Empty(BLLPerakende.SepetiGetir(1));
            Assert.Equal(1, Assert.Single(BLLPerakende.SepetiGetir(2)).Id);
            Assert.False(BLLPerakende.PerakendeSatisIptal(4));

            // Returns the stock row for the product id with its quantity, and an empty list for an
            // unknown id.
            Assert.Equal(10, Assert.Single(BLLPerakende.PerakendeAdetKontrol(1)).Miktar);
            Assert.Empty(BLLPerakende.PerakendeAdetKontrol(99));
        }

        [Fact]
        public void BarkodlaGetirVeHizliSatis_YalnizHizliSatisUrunleri()
        {
            // Hizli_satis "Evet" puts an item on the quick-sale tabs and buttons; "Hayır" leaves
            // it off.
            StokEkle("111", "Simit", 10, 1, 2, "Fırın", "Evet");
            StokEkle("222", "Ekmek", 10, 3, 5, "Fırın", "Evet");
            StokEkle("333", "Süt", 10, 20, 25, "Süt", "Hayır");
            StokEkle("444", "Ayran", 10, 4, 6, "İçecek", "Evet");

            var urun = BLLPerakende.PerakendeBarkodlaGetir("222");
            Assert.Equal((2, "Ekmek", 5.0), (urun.Id, urun.Urun_adi, urun.Birim_fiyat));
            Assert.Null(BLLPerakende.PerakendeBarkodlaGetir("999"));
            Assert.Null(BLLPerakende.PerakendeBarkodlaGetir(null));

            // The Süt tab has no quick-sale item and is absent; the order is fixed here because
            // the method's order isn't checked.
            Assert.Equal(new[] { "Fırın", "İçecek" }, BLLPerakende.HizliSatisSekmeleri().Select(s => s.Sekme).OrderBy(s => s, StringComparer.Ordinal));
            // Buttons come with the highest id first.
            Assert.Equal(new[] { (2, "222", "Ekmek", 5.0), (1, "111", "Simit", 2.0) },
                BLLPerakende.HizliSatisButonlari("Fırın").Select(s => (s.Id, s.Barkod, s.Urun_adi, s.Birim_fiyat)));
            Assert.Empty(BLLPerakende.HizliSatisButonlari("Süt"));
        }

        [Fact]
        public void SatisIslemi_SatirlarKasaVeStokYazilir_NKIkiKayitYazar()
        {
            StokEkle("111", "Ekmek", 10, 3, 5);
            StokEkle("222", "Süt", 10, 20, 25);
            // The price 5.5 is written under a comma culture; the basket totals 2 × 5.5 + 25 = 36.
            VirgulluKulturde(() => BLLPerakende.PerakendeSepetKaydi(1, 1, 2, 5.5));
            BLLPerakende.PerakendeSepetKaydi(2, 1, 1, 25);
            Assert.Equal(36, BLLPerakende.SepetiGetir(1).Last().Genel_tutar);

            // A discount of 5 sends 31 to the till, and each of the two sale lines carries 2.5 of
            // it.
            VirgulluKulturde(() => Assert.True(Sat("Nakit", 5)));
            var satirlar = BLLPerakende.SatisHareketleri(null, null);
            Assert.Equal(new[] { ("Süt", 1, 1, 2.5, "Nakit"), ("Ekmek", 2, 1, 2.5, "Nakit") },
                satirlar.Select(s => (s.Urun_adi, s.Miktar, s.Islem_no, s.Indirim, s.Tur)));
            var kasa = Assert.Single(BLLKasa.KasaListesi(null, null, null, null));
            Assert.Equal(("Nakit", 31.0, 1, "İşlem No: 1", Bugun), (kasa.Tur, kasa.Gelir_tutari, kasa.Islem_no, kasa.Aciklama, kasa.Tarih));
            // Stock falls by the sold quantities: 10 − 2 = 8 and 10 − 1 = 9.
            Assert.Equal((8, 9), (StokMiktari(1), StokMiktari(2)));

            BLLPerakende.PerakendeSepetKaydi(1, 1, 1, 5);
            // "N/K" with nakit 3 and kredi 2 writes two till rows with the same Islem_no 2, listed
            // Kredi first; item 1 drops to 7.
            Assert.True(Sat("N/K", 0, 3, 2));
            Assert.Equal(new[] { ("Kredi", 2.0, 2), ("Nakit", 3.0, 2) },
                BLLKasa.KasaListesi(null, null, null, null).Take(2).Select(k => (k.Tur, k.Gelir_tutari, k.Islem_no)));
            Assert.Equal(7, StokMiktari(1));

            // A null basket is refused.
            Assert.False(BLLPerakende.PerakendeSatisIslemi(null, "Nakit", 0, 0, 0, null));
        }

        [Fact]
        public void SatisHareketleri_TarihSuzer_SatisHareketiSilSatisiGeriAlir()
        {
            // Both items share barcode 111; only item 1 is sold.
            StokEkle("111", "Ekmek", 10, 3, 5);
            StokEkle("111", "Simit", 10, 1, 2);
            BLLPerakende.PerakendeSepetKaydi(1, 1, 3, 5);
            Sat("Nakit");
            BLLPerakende.PerakendeSepetKaydi(1, 1, 2, 5);
            Sat("Kredi");

            var satirlar = BLLPerakende.SatisHareketleri(null, null);
            // Sale 1 is 3 × 5 = 15 in cash and sale 2 is 2 × 5 = 10 on credit, listed newest
            // first.
            Assert.Equal(new[] { (2, "Kredi", 2, 10.0, Bugun), (1, "Nakit", 3, 15.0, Bugun) },
                satirlar.Select(s => (s.Islem_no, s.Tur, s.Miktar, s.Tutar, s.Tarih)));
            // The date range includes both ends.
            Assert.Equal(2, BLLPerakende.SatisHareketleri(Bugun, Bugun).Count);
            Assert.Empty(BLLPerakende.SatisHareketleri("2000-01-01", "2000-12-31"));
            Assert.Equal(5, StokMiktari(1));

            // Undoing sale 1 returns its 3 pieces (5 becomes 8) and removes its till row, while
            // sale 2 stays.
            Assert.True(BLLPerakende.SatisHareketiSil(1));
            Assert.Equal((8, 10), (StokMiktari(1), StokMiktari(2)));
            Assert.Equal(2, Assert.Single(BLLPerakende.SatisHareketleri(null, null)).Islem_no);
            Assert.Equal(2, Assert.Single(BLLKasa.KasaListesi(null, null, null, null)).Islem_no);
        }
    }
}
