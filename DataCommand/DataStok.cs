/*
 * Reads and writes stock records in tbl_stok, and reads rows from tbl_satis for profit lists,
 * through SQLite commands on the shared Connection.con. Every method opens that connection, runs
 * one parameterised command, closes it, and closes it again in finally if an error left it open,
 * so the connection is expected to be closed between calls. Writes report success as a bool. Reads
 * build ModelStok objects and return null instead of a list when any step throws, so null means
 * failure while an empty list means no rows. StokTekBilgiGetir and StokGuncelle pair up: a record
 * looked up by barcode can be written back by the same barcode.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace DataCommand
{
    public class DataStok
    {
        /// <summary>
        /// Inserts one row from the ModelStok fields; the id column is not set here. Returns true
        /// once the insert has run, and false if opening the connection or executing the command
        /// throws.
        /// </summary>
        public static bool StokKaydet(ModelStok param)
        {
            bool rst = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "INSERT INTO tbl_stok (sekme,barkod, urun_adi, birim, miktar, maaliyet, birim_fiyat, tarih, hizli_satis) " +
                    "VALUES (@sekme, @barkod, @urun_adi, @birim, @miktar, @maaliyet, @birim_fiyat, @tarih, @hizli_satis)";
                cmd.Parameters.AddWithValue("@sekme", param.Sekme);
                cmd.Parameters.AddWithValue("@barkod", param.Barkod);
                cmd.Parameters.AddWithValue("@urun_adi", param.Urun_adi);
                cmd.Parameters.AddWithValue("@birim", param.Birim);
                cmd.Parameters.AddWithValue("@miktar", param.Miktar.ToString());
                cmd.Parameters.AddWithValue("@maaliyet", param.Maaliyet);
                cmd.Parameters.AddWithValue("@birim_fiyat", param.Birim_fiyat);
                cmd.Parameters.AddWithValue("@tarih", param.Tarih);
                cmd.Parameters.AddWithValue("@hizli_satis", param.Hizli_satis);
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
                Connection.con.Close();
                rst = true;
                return rst;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Runs after both the success path, which has already closed the connection, and
                // the catch path, so the shared connection is left closed whichever way the method
                // exits.
                if (Connection.con.State == System.Data.ConnectionState.Open)
                {
                    Connection.con.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites every field except tarih on the matching row. The result is true whenever the
        /// command runs, even if no row matched, since the affected-row count is not checked.
        /// </summary>
        public static bool StokGuncelle(ModelStok param)
        {
            bool rst = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                // The row is found by its id; only without one (id 0, as after a look-up by
                // barcode) is it found by its barcode.
                cmd.CommandText = "UPDATE tbl_stok set sekme=@sekme, barkod=@barkod, urun_adi=@urun_adi, birim=@birim, miktar=@miktar, maaliyet=@maaliyet, birim_fiyat=@birim_fiyat, hizli_satis=@hizli_satis  " +
                    " where rowid =@id or (@id = '0' and barkod=@barkod) ";
                cmd.Parameters.AddWithValue("@sekme", param.Sekme);
                cmd.Parameters.AddWithValue("@barkod", param.Barkod);
                cmd.Parameters.AddWithValue("@urun_adi", param.Urun_adi);
                cmd.Parameters.AddWithValue("@birim", param.Birim);
                cmd.Parameters.AddWithValue("@miktar", param.Miktar.ToString());
                cmd.Parameters.AddWithValue("@maaliyet", param.Maaliyet);
                cmd.Parameters.AddWithValue("@birim_fiyat", param.Birim_fiyat);
                cmd.Parameters.AddWithValue("@hizli_satis", param.Hizli_satis);
                // The id is bound as text so that the @id = '0' test compares text with text. For
                // Id 0 the test is true and rows with the given barkod are updated; for Id 7 it is
                // false and only the row whose rowid is 7 is updated.
                cmd.Parameters.AddWithValue("@id", param.Id.ToString());
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
                Connection.con.Close();
                rst = true;
                return rst;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open)
                {
                    Connection.con.Close();
                }
            }
        }

        /// <summary>
        /// Returns every row whose rowid equals id or whose barkod equals barkod, so a call can
        /// yield none, one or several records. Pass an id that matches nothing to search by barcode
        /// alone, or a barcode that matches nothing to search by id. Id and Tarih are not filled in
        /// here.
        /// </summary>
        public static List<ModelStok> StokTekBilgiGetir(int id,string barkod)
        {
            ModelStok model=null;
            List<ModelStok> list = new List<ModelStok>();
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_stok Where rowid = @id or barkod=@barkod";
                cmd.Parameters.AddWithValue("@id", id.ToString());
                cmd.Parameters.AddWithValue("@barkod", barkod);
                cmd.Connection = Connection.con;
                var rst = cmd.ExecuteReader();
                while (rst.Read())
                {
                    model = new ModelStok();
                    model.Sekme = rst["sekme"].ToString();
                    model.Barkod = rst["barkod"].ToString();
                    model.Miktar = Convert.ToInt32(rst["miktar"]);
                    model.Urun_adi = rst["urun_adi"].ToString();
                    model.Maaliyet = Convert.ToDouble(rst["maaliyet"]);
                    model.Birim_fiyat = Convert.ToDouble(rst["birim_fiyat"]);
                    model.Birim = rst["birim"].ToString();
                    model.Hizli_satis = rst["hizli_satis"].ToString();
                    list.Add(model);
                }
                rst.Close();
                Connection.con.Close();
                return list;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open)
                    Connection.con.Close();
            }
        }

        /// <summary>
        /// Deletes by the id column rather than rowid, matching the Id that Stoklar and
        /// BarkodListesi read. True means only that the statement ran, not that a row was removed.
        /// </summary>
        public static bool StokSil(int id)
        {
            bool rst = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM tbl_stok where id = @id";
                cmd.Parameters.AddWithValue("@id", id.ToString());
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
                Connection.con.Close();
                rst = true;
                return rst;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open)
                {
                    Connection.con.Close();
                }
            }
        }
        
        /// <summary>
        /// Lists all stock rows, highest id first, with stock value figures derived for each row.
        /// </summary>
        public static List<ModelStok> Stoklar()
        {
            ModelStok model = null;
            List<ModelStok> list = new List<ModelStok>();

            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_stok order by id desc";
                cmd.Connection = Connection.con;
                var rst = cmd.ExecuteReader();

                while (rst.Read())
                {
                    model = new ModelStok();
                    model.Id = Convert.ToInt32(rst["id"]);
                    model.Sekme = rst["sekme"].ToString();
                    model.Barkod =rst["barkod"].ToString();
                    model.Miktar = Convert.ToInt32(rst["miktar"]);
                    model.Urun_adi = rst["urun_adi"].ToString();
                    model.Maaliyet= Convert.ToDouble(rst["maaliyet"]);
                    model.Birim_fiyat = Convert.ToDouble(rst["birim_fiyat"]);
                    model.Birim = rst["birim"].ToString();
                    model.Hizli_satis = rst["hizli_satis"].ToString();
                    model.Tarih = rst["tarih"].ToString();
                    // Totals are computed from the row rather than read from columns: miktar 3,
                    // maaliyet 2.5 and birim_fiyat 4 give Toplam_maaliyet 7.5, Toplam_satis 12 and
                    // Kar_tutari 4.5.
                    model.Toplam_maaliyet = Convert.ToInt32(rst["miktar"]) * Convert.ToDouble(rst["maaliyet"]);
                    model.Toplam_satis = Convert.ToInt32(rst["miktar"]) * Convert.ToDouble(rst["birim_fiyat"]);
                    model.Kar_tutari =model.Toplam_satis-model.Toplam_maaliyet;
                    list.Add(model);
                }
                rst.Close();
                Connection.con.Close();
                return list;
            }
            catch
            {
                return null;
            }
            finally
            {

                if (Connection.con.State == System.Data.ConnectionState.Open)
                    Connection.con.Close();
            }
        }
        /// <summary>
        /// Builds profit rows from tbl_satis, reusing ModelStok as the row type, highest id first.
        /// </summary>
        public static List<ModelStok> KarHesaplaListesi()
        {
            ModelStok model = null;
            List<ModelStok> list = new List<ModelStok>();

            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_satis order by id desc";
                cmd.Connection = Connection.con;
                var rst = cmd.ExecuteReader();
                
                while (rst.Read())
                {
                    model = new ModelStok();
                    model.Id = Convert.ToInt32(rst["id"]);
                    model.Barkod = rst["barkod"].ToString();
                    model.Urun_adi = rst["urun_adi"].ToString();
                    model.Miktar = Convert.ToInt32(rst["miktar"]);
                    model.Maaliyet = Convert.ToDouble(rst["maaliyet"]);
                    model.Toplam_maaliyet = Convert.ToInt32(rst["miktar"]) * Convert.ToDouble(rst["maaliyet"]);
                    model.Birim_fiyat = Convert.ToDouble(rst["birim_fiyat"]);
                    model.Toplam_satis = Convert.ToInt32(rst["miktar"]) * Convert.ToDouble(rst["birim_fiyat"]);
                    // Indirim is carried on the record, but Kar_tutari below is Toplam_satis minus
                    // Toplam_maaliyet alone, so miktar 2, maaliyet 5, birim_fiyat 8 and indirim 3
                    // give Kar_tutari 6.
                    model.Indirim = Convert.ToDouble(rst["indirim"]);
                    model.Kar_tutari = model.Toplam_satis - model.Toplam_maaliyet;
                    // Tarih keeps only the text before the first space, dropping anything after it
                    // such as a time. Text with no space, including an empty value, is kept whole
                    // because Split always returns at least one element.
                    string gun=rst["tarih"].ToString();
                    var gunp = gun.Split(' ');
                    model.Tarih = gunp[0];
                    list.Add(model);
                }
                rst.Close();
                Connection.con.Close();
                return list;
            }
            catch
            {
                return null;
            }
            finally
            {

                if (Connection.con.State == System.Data.ConnectionState.Open)
                    Connection.con.Close();
            }
        }
        /// <summary>
        /// Gives the same rows and fields as KarHesaplaListesi, limited to tarih values between
        /// tarih1 and tarih2 inclusive and sorted by tarih descending. The bounds are compared with
        /// the stored values exactly as given, so they must be written in the same form for the
        /// range to select the intended rows.
        /// </summary>
        public static List<ModelStok> KarHesaplaListesiTarihlerArasi(string tarih1,string tarih2)
        {
            ModelStok model = null;
            List<ModelStok> list = new List<ModelStok>();

            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_satis WHERE tarih BETWEEN @tarih1 AND @tarih2 order by tarih desc";
                cmd.Parameters.AddWithValue("@tarih1", tarih1);
                cmd.Parameters.AddWithValue("@tarih2", tarih2);
                cmd.Connection = Connection.con;
                var rst = cmd.ExecuteReader();

                while (rst.Read())
                {
                    model = new ModelStok();
                    model.Id = Convert.ToInt32(rst["id"]);
                    model.Barkod = rst["barkod"].ToString();
                    model.Urun_adi = rst["urun_adi"].ToString();
                    model.Miktar = Convert.ToInt32(rst["miktar"]);
                    model.Maaliyet = Convert.ToDouble(rst["maaliyet"]);
                    model.Toplam_maaliyet = Convert.ToInt32(rst["miktar"]) * Convert.ToDouble(rst["maaliyet"]);
                    model.Birim_fiyat = Convert.ToDouble(rst["birim_fiyat"]);
                    model.Toplam_satis = Convert.ToInt32(rst["miktar"]) * Convert.ToDouble(rst["birim_fiyat"]);
                    model.Indirim = Convert.ToDouble(rst["indirim"]);
                    model.Kar_tutari = model.Toplam_satis - model.Toplam_maaliyet;
                    string gun = rst["tarih"].ToString();
                    var gunp = gun.Split(' ');
                    model.Tarih = gunp[0];
                    list.Add(model);
                }
                rst.Close();
                Connection.con.Close();
                return list;
            }
            catch
            {
                return null;
            }
            finally
            {

                if (Connection.con.State == System.Data.ConnectionState.Open)
                    Connection.con.Close();
            }
        }
        /// <summary>
        /// Returns a light list of id, barkod, urun_adi and birim_fiyat for every stock row,
        /// highest id first; other fields stay unset.
        /// </summary>
        public static List<ModelStok> BarkodListesi()
        {
            ModelStok model = null;
            List<ModelStok> list = new List<ModelStok>();

            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_stok order by id desc";
                cmd.Connection = Connection.con;
                var rst = cmd.ExecuteReader();

                while (rst.Read())
                {
                    model = new ModelStok();
                    model.Id = Convert.ToInt32(rst["id"]);
                    model.Barkod = rst["barkod"].ToString();
                    model.Urun_adi = rst["urun_adi"].ToString();
                    model.Birim_fiyat = Convert.ToDouble(rst["birim_fiyat"]);
                    list.Add(model);
                }
                rst.Close();
                Connection.con.Close();
                return list;
            }
            catch
            {
                return null;
            }
            finally
            {

                if (Connection.con.State == System.Data.ConnectionState.Open)
                    Connection.con.Close();
            }
        }
    }
}
