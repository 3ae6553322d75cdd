using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using BusinessLogicLayer;
using DataCommand;
using Models;
using Xunit;

// Every data class shares Connection.con, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test starts from a fresh database: the tables dropped, schema.sql applied and the
    /// till table upgraded, as a program's start does.
    /// </summary>
    public abstract class VeriTabaniTesti
    {
        protected static string Bugun => DateTime.Now.ToString("yyyy-MM-dd");

        protected VeriTabaniTesti()
        {
            SemaUygula();
            BLLAyarlar.CreateCol();
        }

        protected static void SemaUygula()
        {
            Connection.con.Open();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "DROP TABLE IF EXISTS tbl_ayarlar; DROP TABLE IF EXISTS tbl_barkod; DROP TABLE IF EXISTS tbl_firma; " +
                    "DROP TABLE IF EXISTS tbl_kullanici; DROP TABLE IF EXISTS tbl_stok; DROP TABLE IF EXISTS tbl_sepet; " +
                    "DROP TABLE IF EXISTS tbl_satis; DROP TABLE IF EXISTS tbl_islem_no; DROP TABLE IF EXISTS tbl_kasa; " +
                    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                Connection.con.Close();
            }
        }

        protected static bool StokEkle(string barkod, string urunAdi, int miktar, double maaliyet, double birimFiyat, string sekme = "Genel", string hizliSatis = "Hayır")
        {
            return BLLStok.StokKaydet(new ModelStok { Sekme = sekme, Barkod = barkod, Urun_adi = urunAdi, Birim = "Adet", Miktar = miktar, Maaliyet = maaliyet, Birim_fiyat = birimFiyat, Tarih = Bugun, Hizli_satis = hizliSatis });
        }

        protected static int StokMiktari(int id)
        {
            return BLLStok.StokTekBilgiGetir(id, "")[0].Miktar;
        }

        /// <summary>
        /// Sells basket 1 and empties it, as the till does after a sale.
        /// </summary>
        protected static bool Sat(string odemeTuru, double indirim = 0, double nakit = 0, double kredi = 0)
        {
            bool satildi = BLLPerakende.PerakendeSatisIslemi(BLLPerakende.SepetiGetir(1), odemeTuru, indirim, nakit, kredi, null);
            BLLPerakende.PerakendeSatisIptal(1);
            return satildi;
        }

        /// <summary>
        /// Runs yaz in a culture that writes a decimal comma, as a Turkish till does; the test
        /// reads the result back in the invariant culture.
        /// </summary>
        protected static void VirgulluKulturde(Action yaz)
        {
            CultureInfo virgullu = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            virgullu.NumberFormat.NumberDecimalSeparator = ",";
            virgullu.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = virgullu;
            try
            {
                yaz();
            }
            finally
            {
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            }
        }

        /// <summary>
        /// Every public property of the two models is equal.
        /// </summary>
        protected static void AyniAlanlar<T>(T beklenen, T okunan)
        {
            Assert.NotNull(okunan);
            foreach (var ozellik in typeof(T).GetProperties())
            {
                Assert.Equal(ozellik.GetValue(beklenen), ozellik.GetValue(okunan));
            }
        }
    }
}
