/*
 * Tests for the till: adding income and expense rows, list filters and totals, reading and editing
 * by id, and deleting a sale row so its stock comes back.
 */
using System.Linq;
using BusinessLogicLayer;
using Models;
using Xunit;

namespace Tests
{
    public class KasaTestleri : VeriTabaniTesti
    {
        /// <summary>
        /// Saat is always "10:00" and miktar defaults to 1, so the amount equals fiyat.
        /// </summary>
        private static bool GelirEkle(string tarih, string tur, string aciklama, double fiyat, int miktar = 1)
        {
            return BLLKasa.KasaGelirGiderEkle(new ModelKasa { Tarih = tarih, Saat = "10:00", Tur = tur, Aciklama = aciklama, Fiyat = fiyat, Miktar = miktar });
        }

        /// <summary>
        /// Keeps list order, so each assertion checks ordering (newest first) as well as which rows
        /// match.
        /// </summary>
        private static int[] Idler(string tarih1, string tarih2, string tur, string aciklama)
        {
            return BLLKasa.KasaListesi(tarih1, tarih2, tur, aciklama).Select(k => k.Id).ToArray();
        }

        [Fact]
        public void KasaGelirGiderEkle_GelirVeGiderYazar_EksikleriReddeder()
        {
            // Amounts written while the decimal separator is a comma must still read back as 12.5
            // and 30.5 in the invariant culture.
            VirgulluKulturde(() =>
            {
                Assert.True(GelirEkle(Bugun, "Nakit", "Satış", 12.5, 2));
                // With false the row is an expense: no Tur is given, and it is stored as "Gider"
                // with Fiyat and Miktar 0.
                Assert.True(BLLKasa.KasaGelirGiderEkle(new ModelKasa { Tarih = Bugun, Saat = "11:00", Aciklama = "Kira", Gider_tutar = 30.5 }, false));
            });

            // Refused: a missing Tur, a zero Fiyat, and an expense with no Saat or Aciklama.
            Assert.False(GelirEkle(Bugun, null, "Türsüz", 5));
            Assert.False(GelirEkle(Bugun, "Nakit", "Fiyatsız", 0));
            Assert.False(BLLKasa.KasaGelirGiderEkle(new ModelKasa { Tarih = Bugun, Gider_tutar = 10 }, false));

            var liste = BLLKasa.KasaListesi(null, null, null, null);
            // Only the two valid rows exist, with the expense (id 2) listed first.
            Assert.Equal(2, liste.Count);
            Assert.Equal(("Gider", "Kira", 0.0, 0, 30.5), (liste[0].Tur, liste[0].Aciklama, liste[0].Fiyat, liste[0].Miktar, liste[0].Gider_tutar));
            // Gelir_tutari is 12.5 × 2 = 25.
            Assert.Equal(("Nakit", Bugun, "10:00", 25.0), (liste[1].Tur, liste[1].Tarih, liste[1].Saat, liste[1].Gelir_tutari));
        }

        [Fact]
        public void KasaListesi_TarihTurAciklamaSuzer_SonSatirToplamlariTasir()
        {
            // These four rows get ids 1 to 4 in insert order.
            GelirEkle("2026-01-05", "Nakit", "Ekmek satışı", 100);
            GelirEkle("2026-01-06", "Kredi", "Kart", 50);
            BLLKasa.KasaGelirGiderEkle(new ModelKasa { Tarih = "2026-01-07", Saat = "10:00", Aciklama = "Kira", Gider_tutar = 30 }, false);
            GelirEkle("2026-01-08", "Veresiye", "Ali Bey", 20);

            // Both dates are inclusive and the results come newest first.
            Assert.Equal(new[] { 2, 1 }, Idler("2026-01-05", "2026-01-06", null, null));
            // On 2026-01-07 the Nakit filter returns expense row 3, so a Nakit filter also takes
            // Gider rows.
            Assert.Equal(new[] { 3 }, Idler("2026-01-07", "2026-01-07", "Nakit", null));
            Assert.Equal(new[] { 3 }, Idler(null, null, "Gider", null));
            // Gelir takes every income type (Nakit, Kredi, Veresiye) and leaves out the expense.
            Assert.Equal(new[] { 4, 2, 1 }, Idler(null, null, "Gelir", null));
            // "satış" matches "Ekmek satışı", so the text filter matches part of the Aciklama.
            Assert.Equal(new[] { 1 }, Idler(null, null, null, "satış"));

            ModelKasa son = BLLKasa.KasaListesi(null, null, null, null).Last();
            Assert.Equal((100.0, 50.0, 30.0, 20.0), (son.Toplam_nakit, son.Toplam_kredi, son.Toplam_gider, son.Toplam_veresiye));
            // 70 is nakit 100 minus gider 30, and Ciro 170 is the three income totals summed.
            Assert.Equal(70, son.Bakiye);
            Assert.Equal(170, son.Ciro);
        }

        [Fact]
        public void KayitBilgisiGetirVeGuncelle_KaydiOkurVeDegistirir_SifirIdReddedilir()
        {
            GelirEkle(Bugun, "Nakit", "Satış", 12.5, 2);

            ModelKasa kayit = BLLKasa.KayıtBilgisiGetir(1);
            Assert.Equal(("Nakit", "Satış", 12.5, 2, Bugun), (kayit.Tur, kayit.Aciklama, kayit.Fiyat, kayit.Miktar, kayit.Tarih));

            // The update model has no Tarih, yet Tarih reads back as today, so the update leaves
            // the date alone.
            VirgulluKulturde(() => Assert.True(BLLKasa.KayitGuncelle(new ModelKasa { Id = 1, Tur = "Kredi", Aciklama = "Düzeltme", Fiyat = 40.5, Miktar = 3 })));
            kayit = BLLKasa.KayıtBilgisiGetir(1);
            Assert.Equal(("Kredi", "Düzeltme", 40.5, 3, Bugun), (kayit.Tur, kayit.Aciklama, kayit.Fiyat, kayit.Miktar, kayit.Tarih));

            Assert.Null(BLLKasa.KayıtBilgisiGetir(0));
            Assert.False(BLLKasa.KayitGuncelle(new ModelKasa { Id = 0, Tur = "Nakit", Aciklama = "Yok", Fiyat = 1, Miktar = 1 }));
            // An empty Aciklama is refused, and the next read shows the row is unchanged.
            Assert.False(BLLKasa.KayitGuncelle(new ModelKasa { Id = 1, Tur = "Nakit", Aciklama = "", Fiyat = 1, Miktar = 1 }));
            Assert.Equal("Düzeltme", BLLKasa.KayıtBilgisiGetir(1).Aciklama);
        }

        [Fact]
        public void KasaKayitSil_SatisSatiriStoguGeriVerir_ElleKayitStogaDokunmaz()
        {
            // Till row 1 is entered by hand; the sale below becomes till row 2.
            GelirEkle(Bugun, "Nakit", "Elden", 10);
            StokEkle("222", "Ekmek", 10, 3, 5);
            // Both items use barcode 222 and both are stored, as ids 1 and 2 are read below.
            StokEkle("222", "Süt", 10, 20, 25);
            // Basket 1 gets 4 of item 2 at 25; the sale brings that item's stock from 10 to 6.
            BLLPerakende.PerakendeSepetKaydi(2, 1, 4, 25);
            Assert.True(Sat("Nakit"));
            Assert.Equal(6, StokMiktari(2));

            // Deleting a hand-entered row leaves the stock and the sale lines alone.
            Assert.True(BLLKasa.KasaKayitSil(1));
            Assert.Equal(6, StokMiktari(2));
            Assert.Single(BLLPerakende.SatisHareketleri(null, null));

            // Deleting the sale's till row returns the 4 pieces, removes its sale lines and leaves
            // item 1 untouched.
            Assert.True(BLLKasa.KasaKayitSil(2));
            Assert.Equal(10, StokMiktari(2));
            Assert.Equal(10, StokMiktari(1));
            Assert.Empty(BLLPerakende.SatisHareketleri(null, null));
            Assert.Empty(BLLKasa.KasaListesi(null, null, null, null));
            Assert.False(BLLKasa.KasaKayitSil(0));
        }
    }
}
