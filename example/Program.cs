/*
 * Every step shares the static Connection.con, so the order is fixed: the schema script runs on it
 * directly, CreateCol runs next, and only then does data go in through the BLL classes. A user is
 * registered and logged in, and two stock items are saved. Each item is then found by barcode, put
 * into basket 1 and sold, and the basket is cleared before the lists are printed.
 */
using System;
using System.Data.SQLite;
using System.IO;
using BusinessLogicLayer;
using DataCommand;
using Models;

namespace Example
{
    /// <summary>
    /// The shortest start of the library: makes the data file's tables from schema.sql, upgrades
    /// the till table, then sells a basket through the BLL classes and prints the till and stock.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // The connection is opened by hand only for the script; the finally closes it again
            // even when the script throws.
            Connection.con.Open();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                // schema.sql is read from the output folder, so it has to be copied next to the
                // built program.
                cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                Connection.con.Close();
            }
            // Per the tests this returns true on a fresh schema and false when called again, so
            // ignoring the result here lets it run on every start.
            BLLAyarlar.CreateCol();

            ModelUser kullanici = new ModelUser { KullaniciAdi = "kasiyer", Sifre = "1234" };
            BLLUser.KullaniciAdiKaydi(kullanici);
            // Prints the matching user's Id, or 0 when the name or password doesn't match.
            Console.WriteLine("Giriş yapan kullanıcı: " + BLLUser.KullaniciGirisi(kullanici));

            string tarih = DateTime.Now.ToString("yyyy-MM-dd");
            BLLStok.StokKaydet(new ModelStok { Sekme = "Fırın", Barkod = "8690000000011", Urun_adi = "Ekmek", Birim = "Adet", Miktar = 20, Maaliyet = 3, Birim_fiyat = 5, Tarih = tarih, Hizli_satis = "Evet" });
            BLLStok.StokKaydet(new ModelStok { Sekme = "Süt", Barkod = "8690000000028", Urun_adi = "Süt", Birim = "Litre", Miktar = 10, Maaliyet = 20, Birim_fiyat = 25, Tarih = tarih, Hizli_satis = "Hayır" });

            foreach (string barkod in new[] { "8690000000011", "8690000000028" })
            {
                // Returns null for an unknown barcode, so urun.Id depends on the two saves above
                // having stored these barcodes.
                ModelStok urun = BLLPerakende.PerakendeBarkodlaGetir(barkod);
                // Arguments are stock id, basket 1, quantity 2 and unit price; a quantity of 0
                // would add one piece instead.
                BLLPerakende.PerakendeSepetKaydi(urun.Id, 1, 2, urun.Birim_fiyat);
            }
            // Cash sale with no discount: 2 × 5 + 2 × 25 = 60 goes to the till and each stock
            // count drops by 2. The sale doesn't empty the basket, so the next call clears it.
            BLLPerakende.PerakendeSatisIslemi(BLLPerakende.SepetiGetir(1), "Nakit", 0, 0, 0, null);
            BLLPerakende.PerakendeSatisIptal(1);

            Console.WriteLine("Kasa:");
            // Null filters return every till row, newest first.
            foreach (ModelKasa kayit in BLLKasa.KasaListesi(null, null, null, null))
            {
                Console.WriteLine($"  {kayit.Tarih} {kayit.Saat} {kayit.Tur} {kayit.Aciklama}: {kayit.Gelir_tutari} (ciro {kayit.Ciro})");
            }
            Console.WriteLine("Stok:");
            foreach (ModelStok stok in BLLStok.Stoklar())
            {
                Console.WriteLine($"  {stok.Id} {stok.Barkod} {stok.Urun_adi}: {stok.Miktar} {stok.Birim}");
            }
        }
    }
}
