/*
 * Reads and writes the retail basket, stock, sale and transaction-number tables through the single
 * static Connection.con, which each public method opens on entry and closes in its finally block.
 * Stock rows are found by barcode or through the quick-sale tab and button queries, then become
 * tbl_sepet rows keyed by stock id and basket number, which the basket methods add, count up, set,
 * delete and list. PerakendeSatisIslemi copies a basket's lines into tbl_satis under a new number
 * from IslemNoAl and records the payment through KasayaGirisYap, while SatisHareketiSil undoes
 * such a sale. Errors are caught and returned as false, null or -1, never rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Models;

namespace DataCommand
{
    public class DataPerakende
    {
        /// <summary>
        /// Both give the current time and date each time they are read, so every sale and till
        /// entry carries the moment it was written.
        /// </summary>
        private static string Saat => DateTime.Now.ToString("HH:mm");
        private static string Tarih => DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// Returns the stock quantity of one tbl_stok row as a list that holds at most one item,
        /// because the query ends in LIMIT 1.
        /// </summary>
        public static List<ModelStok> PerakendeAdetKontrol(int id)
        {
            var modelStokList = new List<ModelStok>();

            try
            {
                GC.Collect();
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText = "Select id, miktar from tbl_stok Where id = '" + id + "' LIMIT 1";
                command.Connection = Connection.con;
                var reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        var modelStok = new ModelStok();
                        // Only Miktar is filled in; the id column is selected but never copied, so
                        // Id stays at its default.
                        modelStok.Miktar = Convert.ToInt32(reader["miktar"]);
                        modelStokList.Add(modelStok);
                    }
                }

                reader.Close();
                Connection.con.Close();
                return modelStokList;
            }
            catch (Exception ex)
            {
                // A missing row gives an empty list and an error gives null, so callers can tell
                // the two apart by checking for null first.
                return null;
            }
            finally
            {
                // Runs after both the return and the catch, so the shared connection is closed
                // even when Open succeeded and a later step threw.
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }

        /// <summary>
        /// Adds one new tbl_sepet row for the stock id in the given basket and returns true once
        /// the insert runs, or false on any error.
        /// </summary>
        public static bool PerakendeSepetKaydi(int id, byte sepet, int miktar, double birim_fiyat)
        {
            bool sonuc = false;

            try
            {
                // Only zero is replaced: a quantity of 0 is stored as 1, while a negative quantity
                // is stored as given.
                if (miktar == 0) miktar = 1;
                // These locals hide the class-level properties. Basket rows get an unpadded time and
                // day.month.year, a different format from the yyyy-MM-dd used for sales.
                string Saat = DateTime.Now.Hour + ":" + DateTime.Now.Minute;
                // Parts are not zero-padded, so hour 9 and minute 5 give "9:5".
                string Tarih = DateTime.Now.Day + "." + DateTime.Now.Month + "." + DateTime.Now.Year;
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText =
                    "INSERT INTO tbl_sepet (stok_id,miktar,birim_fiyat,saat,tarih,sepet) VALUES ('" + id + "','" +
                    miktar + "',@birim_fiyat,'" + Saat + "','" + Tarih + "','" + sepet + "')";
                command.Parameters.AddWithValue("@birim_fiyat", birim_fiyat);
                command.Connection = Connection.con;
                command.ExecuteNonQuery();
                sonuc = true;
                Connection.con.Close();
                return sonuc;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }


        /// <summary>
        /// Empties a whole basket by deleting every tbl_sepet row with that basket number. It
        /// returns true even when no row matched.
        /// </summary>
        public static bool PerakendeSatisIptal(byte sepet)
        {
            bool sonuc = false;

            try
            {
                Connection.con.Open();
                var komut = new SQLiteCommand();
                komut.CommandText = "DELETE FROM tbl_sepet where sepet='" + sepet + "'";
                komut.Connection = Connection.con;
                komut.ExecuteNonQuery();
                sonuc = true;
                Connection.con.Close();
                return sonuc;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }



        /// <summary>
        /// Returns true when the stock id already has at least one row in the given basket. An
        /// error also returns false, so false covers both absence and failure.
        /// </summary>
        public static bool PerakendeSepetteVarmiKontrol(int id, byte sepet)
        {
            bool sonuc = false;

            try
            {
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText = "Select id, sepet from tbl_sepet Where stok_id = '" + id +
                                      "' and sepet='" + sepet + "'";
                command.Connection = Connection.con;
                var reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    sonuc = true;
                }

                reader.Close();
                Connection.con.Close();
                return sonuc;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }


        /// <summary>
        /// Looks up a stock row by exact barcode and returns its id, name and unit price, with
        /// Miktar left unset. It returns null when no row matches or when the query fails.
        /// </summary>
        public static ModelStok PerakendeBarkodlaGetir(string barkod)
        {
            ModelStok modelStok = null;

            try
            {
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText =
                    "Select id, birim_fiyat,urun_adi from tbl_stok Where barkod = @barkod";
                // A null barcode is sent as an empty string, so it matches only rows whose barcode
                // is exactly empty.
                command.Parameters.AddWithValue("@barkod", barkod ?? "");
                command.Connection = Connection.con;
                var reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    // Each row replaces modelStok, so when several rows share the barcode the last
                    // one read is returned.
                    while (reader.Read())
                    {
                        modelStok = new ModelStok();
                        modelStok.Id = Convert.ToInt32(reader["id"]);
                        modelStok.Urun_adi = reader["urun_adi"].ToString();
                        modelStok.Birim_fiyat = Convert.ToDouble(reader["birim_fiyat"]);
                    }
                }

                reader.Close();
                Connection.con.Close();
                return modelStok;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }


        /// <summary>
        /// With miktar &lt;= 0 the quantity goes up by one; a positive miktar sets that exact
        /// quantity. Either way only the line in the given basket changes.
        /// </summary>
        public static bool PerakendeMiktarArttir(int id, byte sepet, double birim_fiyat, int miktar = 0)
        {
            bool sonuc = false;

            try
            {
                GC.Collect();
                Connection.con.Open();
                var command = new SQLiteCommand();
                // Zero and negative values both take the increment branch, so passing -3 still
                // adds exactly one.
                if (miktar <= 0)
                {
                    command.CommandText =
                        "UPDATE tbl_sepet set miktar = miktar + 1, birim_fiyat=@birim_fiyat   where stok_id ='" + id + "' and sepet=@sepet ";
                    command.Parameters.AddWithValue("@sepet", sepet);
                }
                else
                {
                    command.CommandText = "UPDATE tbl_sepet set miktar = " + miktar + ", birim_fiyat=@birim_fiyat   " +
                        "where stok_id ='" + id + "' and sepet='" + sepet + "' ";
                }
                // Both branches also overwrite the stored unit price. For example, a row with
                // miktar 2 called with miktar 0 and price 4.5 ends as miktar 3 at 4.5.
                command.Parameters.AddWithValue("@birim_fiyat", birim_fiyat);

                command.Connection = Connection.con;
                command.ExecuteNonQuery();
                sonuc = true;
                Connection.con.Close();
                return sonuc;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }

        /// <summary>
        /// Subtracts a quantity from the stock row with the given id. No lower bound is applied, so
        /// 3 minus 5 stores -2, and a negative miktar raises the stock.
        /// </summary>
        public static bool PerakendeMiktariDus(int id, int miktar)
        {
            bool sonuc = false;

            try
            {
                GC.Collect();
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText = "UPDATE tbl_stok set miktar = miktar - " + miktar +
                                      "  where id ='" + id + "' ";

                command.Connection = Connection.con;
                command.ExecuteNonQuery();
                sonuc = true;
                Connection.con.Close();
                return sonuc;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }

        /// <summary>
        /// Lists a basket's lines joined with their stock rows, so each item carries its barcode,
        /// name, unit, cost and price. Lines whose stock id has no tbl_stok row are left out by the
        /// inner join.
        /// </summary>
        public static List<ModelStok> SepetiGetir(byte sepet)
        {
            ModelStok modelStok = null;
            List<ModelStok> Liste = new List<ModelStok>();
            try
            {
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText = "Select tbl_sepet.stok_id, tbl_sepet.*, tbl_stok.barkod, tbl_stok.urun_adi, tbl_stok.birim, " +
                    "tbl_stok.maaliyet, tbl_stok.birim_fiyat " +
                    " From tbl_sepet " +
                    "Inner Join tbl_stok " +
                    " On tbl_sepet.stok_id = tbl_stok.id " +
                    "   where tbl_sepet.sepet = '" + sepet + "'";

                command.Connection = Connection.con;
                var reader = command.ExecuteReader();
                // Running sum of line totals, copied into each item as it is read.
                double sayac = 0;

                while (reader.Read())
                {
                    modelStok = new ModelStok();
                    modelStok.Id = Convert.ToInt32(reader["stok_id"]);
                    modelStok.Barkod = reader["barkod"].ToString();

                    modelStok.Urun_adi = reader["urun_adi"].ToString();
                    modelStok.Miktar = Convert.ToInt32(reader["miktar"]);
                    modelStok.Birim = reader["birim"].ToString();
                    modelStok.Maaliyet = Convert.ToDouble(reader["maaliyet"]);
                    modelStok.Birim_fiyat = Convert.ToDouble(reader["birim_fiyat"]);
                    modelStok.Saat = reader["saat"].ToString();
                    modelStok.Tarih = reader["tarih"].ToString();

                    modelStok.Tutar = (Convert.ToInt32(reader["miktar"]) * Convert.ToDouble(reader["birim_fiyat"]));

                    sayac += modelStok.Tutar;
                    // For lines of 2 × 5.0 and 1 × 3.0, Tutar is 10 and 3 and Genel_tutar is 10
                    // then 13, so only the last item carries the whole basket total. An empty
                    // basket returns an empty list.
                    modelStok.Genel_tutar = sayac;

                    Liste.Add(modelStok);
                }

                reader.Close();
                Connection.con.Close();
                return Liste;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }

        /// <summary>
        /// Removes every row for this stock id from the given basket only, leaving the same item in
        /// other baskets. It returns true even when nothing was deleted.
        /// </summary>
        public static bool PerakendeyiSepettenSil(int id, byte sepet)
        {
            bool sonuc = false;

            try
            {
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText = "DELETE FROM tbl_sepet  where stok_id ='" + id +
                                      "' and sepet='" + sepet + "' ";
                command.Connection = Connection.con;
                command.ExecuteNonQuery();
                sonuc = true;
                Connection.con.Close();
                return sonuc;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }


        /// <summary>
        /// Records a sale: one tbl_satis row per list item, all sharing one transaction number,
        /// then one or two till entries. Stock quantities are not changed here; PerakendeMiktariDus
        /// lowers them separately.
        /// </summary>
        public static bool PerakendeSatisIslemi(List<ModelStok> param, string OdemeTuru, double indirim, double nakit, double kredi, string Aciklama)
        {
            bool sonuc = false;

            try
            {
                Connection.con.Open();
                var command = new SQLiteCommand();

                // The whole discount is spread evenly over the rows. For example, 3.0 over two
                // lines stores 1.5 on each. The division is floating point, so an empty list gives
                // Infinity, or NaN when indirim is 0, and writes no rows.
                double indirimMiktari = indirim / param.Count;

                // Must come after Open, because IslemNoAl runs its commands on the already open
                // shared connection without opening it. If it fails, the returned -1 is used as
                // the transaction number unchanged.
                int islemNo = IslemNoAl();
                double toplamFiyat = 0;

                for (int i = 0; i < param.Count; i++)
                {
                    // The same command object is reused for every row, so the previous row's
                    // parameters are cleared before the new ones are added.
                    command.Parameters.Clear();
                    // Saat and Tarih are properties that read the clock on each use, so rows
                    // written across a minute or day boundary can carry different times.
                    command.CommandText =
                        "INSERT INTO tbl_satis (odeme_turu, barkod, urun_adi, miktar, birim, maaliyet, birim_fiyat, indirim, saat, tarih, islem_no, stok_id) " +
                        "VALUES (@odeme_turu, @barkod, @urun_adi" +
                        ", '" + param[i].Miktar + "'" +
                        ", @birim, @maaliyet, @birim_fiyat, @indirim, '" + Saat + "', '" + Tarih + "', '"
                        + islemNo + "', @stok_id)";
                    command.Parameters.AddWithValue("@maaliyet", param[i].Maaliyet);
                    command.Parameters.AddWithValue("@birim_fiyat", param[i].Birim_fiyat);
                    command.Parameters.AddWithValue("@indirim", indirimMiktari);
                    command.Parameters.AddWithValue("@stok_id", param[i].Id);
                    command.Parameters.AddWithValue("@odeme_turu", OdemeTuru ?? "");
                    command.Parameters.AddWithValue("@barkod", param[i].Barkod ?? "");
                    command.Parameters.AddWithValue("@urun_adi", param[i].Urun_adi ?? "");
                    command.Parameters.AddWithValue("@birim", param[i].Birim ?? "");
                    command.Connection = Connection.con;
                    command.ExecuteNonQuery();

                    // The total is quantity times unit price before any discount. For 2 × 5.0 plus
                    // 1 × 3.0 it is 13.
                    toplamFiyat += (param[i].Miktar * param[i].Birim_fiyat);
                }

                // For "N/K" two entries are written with the separate nakit and kredi amounts and
                // a zero discount, so toplamFiyat and indirim are not used in this branch.
                if (OdemeTuru == "N/K")
                {
                    KasayaGirisYap("Nakit", 0, islemNo, nakit, Aciklama);
                    KasayaGirisYap("Kredi", 0, islemNo, kredi, Aciklama);
                }
                else
                {
                    // A single entry of the full total, which KasayaGirisYap reduces by the
                    // discount. For a total of 13 with indirim 3, the entry is 10.
                    KasayaGirisYap(OdemeTuru, indirim, islemNo, toplamFiyat, Aciklama);
                }

                sonuc = true;
                Connection.con.Close();

                return sonuc;
            }
            catch (Exception ex)
            {
                // Any sale rows already inserted before the error remain, because the inserts run
                // without a transaction.
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }

        /// <summary>
        /// Builds one till entry for the sale. It reads the class-level Tarih and Saat, the current
        /// date and time, as the sale's tbl_satis rows do.
        /// </summary>
        private static void KasayaGirisYap(string OdemeTuru, double indirim, int islemNo, double toplamFiyat, string Aciklama)
        {
            ModelKasa modelKasa = new ModelKasa();
            modelKasa.Tarih = Tarih;
            modelKasa.Saat = Saat;
            modelKasa.Tur = OdemeTuru;
            modelKasa.Islem_no = islemNo;

            // A null description is replaced by the text "İşlem No: " followed by the number. An
            // empty string is kept as is.
            if (Aciklama == null)
            {
                modelKasa.Aciklama = "İşlem No: " + islemNo;
            }
            else
            {
                modelKasa.Aciklama = Aciklama;
            }

            // Only a positive discount is subtracted. A zero or negative indirim leaves the amount
            // as the full total.
            if (indirim > 0)
            {
                modelKasa.Fiyat = (toplamFiyat - indirim);
            }
            else
            {
                modelKasa.Fiyat = toplamFiyat;
            }
            // Every entry is written with quantity 1 and the whole amount in Fiyat.
            modelKasa.Miktar = 1;
            DataKasa.KasaGelirGiderEkle(modelKasa, true, false);
        }

        /// <summary>
        /// Creates a new tbl_islem_no row dated today and returns the highest id in that table as
        /// the transaction number. It neither opens nor closes the connection, so it works only
        /// while the caller holds it open.
        /// </summary>
        private static int IslemNoAl()
        {
            int sonuc = 0;
            try
            {
                var command = new SQLiteCommand();
                command.CommandText = "INSERT INTO tbl_islem_no (tarih) VALUES ('" + Tarih + "') ";
                command.Connection = Connection.con;
                command.ExecuteNonQuery();

                // The newest row is taken by ordering on id descending, not by reading back the
                // row just inserted.
                command.CommandText = "Select * from tbl_islem_no order by id desc LIMIT 1";
                command.Connection = Connection.con;
                var reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        sonuc = Convert.ToInt32(reader["id"]);
                    }
                }

                reader.Close();
            }
            catch (Exception ex)
            {
                // An error gives -1. Zero is returned only if the insert succeeds but the table
                // reads back empty.
                return -1;
            }

            return sonuc;
        }

        /// <summary>
        /// Lists sale rows with the newest first. If either date is null, the whole table is
        /// returned; otherwise only rows whose tarih falls between the two values, inclusive.
        /// </summary>
        public static List<ModelStok> SatisHareketleri(string Tarih1, string Tarih2)
        {
            ModelStok modelStok = null;
            List<ModelStok> Liste = new List<ModelStok>();
            try
            {
                Connection.con.Open();
                var command = new SQLiteCommand();
                // tarih is compared as text, so the bounds must use the same yyyy-MM-dd form that
                // Tarih writes for the range to match by date.
                command.CommandText = (Tarih1 == null || Tarih2 == null
                    ? "Select * from tbl_satis order by id desc"
                    : "Select * from tbl_satis where tarih between @tarih1 and @tarih2 order by id desc");
                if (Tarih1 != null && Tarih2 != null)
                {
                    command.Parameters.AddWithValue("@tarih1", Tarih1);
                    command.Parameters.AddWithValue("@tarih2", Tarih2);
                }
                command.Connection = Connection.con;
                var reader = command.ExecuteReader();

                while (reader.Read())
                {
                    modelStok = new ModelStok();
                    modelStok.Id = Convert.ToInt32(reader["id"]);
                    modelStok.Islem_no = Convert.ToInt32(reader["islem_no"]);

                    modelStok.Saat = reader["saat"].ToString();
                    // Only the part before the first space is kept, so a stored value that
                    // includes a time yields just the date.
                    string[] tar = Convert.ToString(reader["tarih"]).Split(' ');
                    modelStok.Tarih = tar[0];
                    modelStok.Tur = reader["odeme_turu"].ToString();
                    modelStok.Barkod = reader["barkod"].ToString();
                    modelStok.Urun_adi = reader["urun_adi"].ToString();
                    modelStok.Miktar = Convert.ToInt32(reader["miktar"]);
                    modelStok.Birim = reader["birim"].ToString();
                    modelStok.Birim_fiyat = Convert.ToDouble(reader["birim_fiyat"]);

                    double indirim = Convert.ToDouble(reader["indirim"]);
                    // The per-row discount is rounded to two places for display. For example, 10
                    // spread over 3 rows is stored as 3.333… and shown as 3.33.
                    modelStok.Indirim = Math.Round(indirim, 2);

                    // The line total is quantity times unit price and does not subtract the row's
                    // discount.
                    modelStok.Tutar = (Convert.ToInt32(reader["miktar"]) * Convert.ToDouble(reader["birim_fiyat"]));

                    Liste.Add(modelStok);
                }

                reader.Close();
                Connection.con.Close();
                return Liste;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }

        /// <summary>
        /// Reverses a sale. It puts the sold quantities back into the stock rows they were sold
        /// from, then deletes the sale rows and the till entries that share the transaction
        /// number. The steps run without a transaction, so an error part way leaves earlier steps
        /// applied.
        /// </summary>
        public static bool SatisHareketiSil(int islemNo)
        {
            bool sonuc = false;

            try
            {
                ModelStok modelStok = null;
                List<ModelStok> Liste = new List<ModelStok>();
                Connection.con.Open();
                var command = new SQLiteCommand();

                // Collects the stock id and sold quantity of every row in the sale, so the same
                // quantities can be added back to stock.
                command.CommandText = "Select * from tbl_satis where islem_no = '" + islemNo + "'";
                command.Connection = Connection.con;
                var reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        modelStok = new ModelStok();
                        modelStok.Id = Convert.ToInt32(reader["stok_id"]);
                        modelStok.Miktar = Convert.ToInt32(reader["miktar"]);
                        Liste.Add(modelStok);
                    }
                }

                // Closed here so the same command object can be reused for the updates and deletes
                // that follow.
                reader.Close();


                // Each sold quantity is added back to its stock row. Two rows of the same item add
                // back twice, once per row.
                for (int i = 0; i <= Liste.Count - 1; i++)
                {
                    command.Parameters.Clear();
                    command.CommandText = "UPDATE tbl_stok set miktar = miktar + " + Liste[i].Miktar +
                                          "   where  id=@id ";
                    command.Parameters.AddWithValue("@id", Liste[i].Id);

                    command.Connection = Connection.con;
                    command.ExecuteNonQuery();
                }

                // Clears the @id parameter left from the last update before the delete commands
                // reuse the command.
                command.Parameters.Clear();
                command.CommandText = "DELETE FROM tbl_satis  where islem_no ='" + islemNo +
                                      "' ";

                command.Connection = Connection.con;
                command.ExecuteNonQuery();

                // With no matching sale rows, no stock is changed, but both deletes still run and
                // the method returns true.
                command.CommandText = "DELETE FROM tbl_kasa where islem_no = '" + islemNo + "'";
                command.Connection = Connection.con;
                command.ExecuteNonQuery();

                sonuc = true;
                Connection.con.Close();
                return sonuc;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }

        /// <summary>
        /// Returns each distinct sekme value among stock rows whose hizli_satis is 'Evet'. Every
        /// item has only Sekme set.
        /// </summary>
        public static List<ModelStok> HizliSatisSekmeleri()
        {
            ModelStok sekme = null;
            List<ModelStok> Liste = new List<ModelStok>();
            try
            {
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText = "Select Distinct sekme from tbl_stok where hizli_satis='Evet'";
                command.Connection = Connection.con;
                var reader = command.ExecuteReader();

                while (reader.Read())
                {
                    sekme = new ModelStok();
                    sekme.Sekme = reader["sekme"].ToString();
                    Liste.Add(sekme);
                }

                reader.Close();
                Connection.con.Close();
                return Liste;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }
        }

        /// <summary>
        /// Returns the stock rows shown under one sekme value, limited to rows whose hizli_satis is
        /// 'Evet' and sorted by product name A to Z.
        /// </summary>
        public static List<ModelStok> HizliSatisButonlari(string sekme)
        {
            ModelStok buton = null;
            List<ModelStok> Liste = new List<ModelStok>();
            try
            {
                Connection.con.Open();
                var command = new SQLiteCommand();
                command.CommandText =
                    "Select id, barkod, urun_adi, birim_fiyat from tbl_stok where hizli_satis='Evet' and sekme=@sekme" +
                    " order by urun_adi asc";
                // A null sekme is sent as an empty string, so it returns only rows whose sekme is
                // exactly empty.
                command.Parameters.AddWithValue("@sekme", sekme ?? "");
                command.Connection = Connection.con;
                var reader = command.ExecuteReader();

                while (reader.Read())
                {
                    buton = new ModelStok();
                    buton.Id = Convert.ToInt32(reader["id"]);
                    buton.Barkod = reader["barkod"].ToString();
                    buton.Urun_adi = reader["urun_adi"].ToString();
                    buton.Birim_fiyat = Convert.ToDouble(reader["birim_fiyat"]);

                    Liste.Add(buton);

                }

                reader.Close();
                Connection.con.Close();
                return Liste;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open) Connection.con.Close();
            }

        }
    }
}
