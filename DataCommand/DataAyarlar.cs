/*
 * Loads and saves two settings tables, tbl_ayarlar and tbl_barkod, and adds the islem_no column to
 * tbl_kasa. The load and save methods work only on the row with id 1. Every method opens the
 * shared Connection.con, runs one command and closes it. A finally block closes the connection
 * again if an exception skipped the normal close, so the method always leaves it closed. No
 * exception leaves these methods: the readers return null and the writers return false on any
 * failure.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Models;

namespace DataCommand
{
    public class DataAyarlar
    {
        /// <summary>
        /// Returns the settings row with id 1 as a ModelAyarlar. It returns null both when that row
        /// is missing and when reading fails, so a caller cannot tell the two cases apart.
        /// </summary>
        public static ModelAyarlar AyarlariGetir()
        {
            ModelAyarlar MA = null;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_ayarlar Where id=1";
                cmd.Connection = Connection.con;

                using SQLiteDataReader dr = cmd.ExecuteReader();
                // MA is created only inside the loop, so an empty result leaves it null.
                while (dr.Read())
                {
                    MA = new ModelAyarlar();

                    // Convert.ToInt32 throws on a NULL column, which sends control to the catch
                    // and makes the whole result null. The string columns turn NULL into an empty
                    // string through ToString instead.
                    MA.Satis_sonu_fis = Convert.ToInt32(dr["satis_sonu_fis"]);
                    MA.Fis_yazici = dr["fis_yazici"].ToString();
                    MA.Barkod_yazici = dr["barkod_yazici"].ToString();
                    MA.Rapor_yazici = dr["rapor_yazici"].ToString();
                    MA.Buton_width = (Convert.ToInt32(dr["buton_width"]));
                    MA.Buton_height = (Convert.ToInt32(dr["buton_height"]));
                    MA.Buton_font = dr["buton_font"].ToString();
                    // The column is buton_font_size while the property is Font_size;
                    // AyarlariGuncelle writes it back under the same column name.
                    MA.Font_size = Convert.ToInt32(dr["buton_font_size"]);

                }
                dr.Close();
                Connection.con.Close();
            }
            catch (Exception exp)
            {
                MA = null;
            }
            finally
            {
                // Runs after both success and failure. On the success path the connection is
                // already closed, so this matters only when an exception came between Open and
                // Close.
                if (Connection.con.State == ConnectionState.Open)
                    Connection.con.Close();
            }
            return MA;
        }
        /// <summary>
        /// Works like AyarlariGetir, but for the label layout row with id 1 in tbl_barkod. It
        /// returns null when that row is missing or when any integer column holds NULL or a value
        /// that is not numeric.
        /// </summary>
        public static ModelBarkod BarkodAyarlariGetir()
        {
            ModelBarkod MA = null;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_barkod Where id=1";
                cmd.Connection = Connection.con;

                using SQLiteDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    MA = new ModelBarkod();

                    MA.Barkod_font = dr["barkod_font"].ToString();
                    MA.Barkod_font_size = Convert.ToInt32(dr["barkod_font_size"]);
                    MA.Urun_font = dr["urun_font"].ToString();
                    MA.Urun_font_size = Convert.ToInt32(dr["urun_font_size"]);
                    MA.Fiyat_font = dr["fiyat_font"].ToString();
                    MA.Fiyat_font_size = Convert.ToInt32(dr["fiyat_font_size"]);
                    MA.Etiket_genislik = Convert.ToInt32(dr["etiket_genislik"]);
                    MA.Etiket_yukseklik = Convert.ToInt32(dr["etiket_yukseklik"]);
                    MA.Barkod_genislik = Convert.ToInt32(dr["barkod_genislik"]);
                    MA.Barkod_yukseklik = Convert.ToInt32(dr["barkod_yukseklik"]);
                    MA.Logo_genislik = Convert.ToInt32(dr["logo_genislik"]);
                    MA.Logo_yukseklik = Convert.ToInt32(dr["logo_yukseklik"]);
                    // The two position columns are read as text, unlike the numeric sizes and
                    // offsets around them.
                    MA.Urun_pozisyon = (dr["urun_pozisyon"].ToString());
                    MA.Urun_ust = (Convert.ToInt32(dr["urun_ust"]));
                    MA.Fiyat_pozisyon = (dr["fiyat_pozisyon"].ToString());
                    MA.Fiyat_ust = (Convert.ToInt32(dr["fiyat_ust"]));
                    MA.Barkod_sol = (Convert.ToInt32(dr["barkod_sol"]));
                    MA.Barkod_ust = (Convert.ToInt32(dr["barkod_ust"]));
                    MA.Logo_sol = (Convert.ToInt32(dr["logo_sol"]));
                    MA.Logo_ust = (Convert.ToInt32(dr["logo_ust"]));

                }
                dr.Close();
                Connection.con.Close();
            }
            catch (Exception exp)
            {
                MA = null;
            }
            finally
            {
                if (Connection.con.State == ConnectionState.Open)
                    Connection.con.Close();
            }
            return MA;
        }
        /// <summary>
        /// Writes every ModelAyarlar field back into the row with id 1. It returns true once the
        /// statement runs, whether or not a row matched, because the affected-row count from
        /// ExecuteNonQuery is not checked.
        /// </summary>
        public static bool AyarlariGuncelle(ModelAyarlar param)
        {
            bool basarili = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                // The integer settings are placed into the SQL text as quoted values, while the
                // three printer names and the font name go through parameters. A null string is
                // stored as an empty string, not as NULL.
                cmd.CommandText = "UPDATE tbl_ayarlar set satis_sonu_fis='" + param.Satis_sonu_fis + "', " +
                    "fis_yazici=@fis_yazici, barkod_yazici=@barkod_yazici, rapor_yazici=@rapor_yazici, " +
                    "buton_width='" + param.Buton_width + "', buton_height='" + param.Buton_height + "', buton_font=@buton_font, " +
                    "buton_font_size='" + param.Font_size + "'  where id ='1' ";
                cmd.Parameters.AddWithValue("@fis_yazici", param.Fis_yazici ?? "");
                cmd.Parameters.AddWithValue("@barkod_yazici", param.Barkod_yazici ?? "");
                cmd.Parameters.AddWithValue("@rapor_yazici", param.Rapor_yazici ?? "");
                cmd.Parameters.AddWithValue("@buton_font", param.Buton_font ?? "");
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();

                Connection.con.Close();
                basarili = true;
            }
            catch (Exception exp)
            {
                basarili = false;
            }
            finally
            {
                if (Connection.con.State == ConnectionState.Open)
                {
                    Connection.con.Close();
                }
            }
            return basarili;
        }
        /// <summary>
        /// Works like AyarlariGuncelle for tbl_barkod. The five text fields, three fonts and two
        /// positions, are bound as parameters, with null stored as empty text. The fifteen integer
        /// sizes and offsets are placed straight into the statement text. It returns true whenever
        /// the statement runs.
        /// </summary>
        public static bool BarkodAyarlariGuncelle(ModelBarkod param)
        {
            bool basarili = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "UPDATE tbl_barkod set urun_font=@urun_font, " +
                    "urun_font_size='" + param.Urun_font_size + "', fiyat_font=@fiyat_font, fiyat_font_size='" + param.Fiyat_font_size + "', " +
                    "barkod_font=@barkod_font, barkod_font_size='" + param.Barkod_font_size + "', etiket_genislik='" + param.Etiket_genislik + "', " +
                    "etiket_yukseklik='" + param.Etiket_yukseklik + "',   barkod_genislik='" + param.Barkod_genislik + "', barkod_yukseklik='" + param.Barkod_yukseklik + "', " +
                    "logo_genislik='" + param.Logo_genislik + "', logo_yukseklik='" + param.Logo_yukseklik + "', urun_pozisyon=@urun_pozisyon, " +
                    "urun_ust='" + param.Urun_ust + "', fiyat_pozisyon=@fiyat_pozisyon, fiyat_ust='" + param.Fiyat_ust + "', barkod_sol='" + param.Barkod_sol + "', barkod_ust='" + param.Barkod_ust + "', " +
                    "logo_sol='" + param.Logo_sol + "', logo_ust='" + param.Logo_ust + "' where id ='1' ";
                cmd.Parameters.AddWithValue("@urun_font", param.Urun_font ?? "");
                cmd.Parameters.AddWithValue("@fiyat_font", param.Fiyat_font ?? "");
                cmd.Parameters.AddWithValue("@barkod_font", param.Barkod_font ?? "");
                cmd.Parameters.AddWithValue("@urun_pozisyon", param.Urun_pozisyon ?? "");
                cmd.Parameters.AddWithValue("@fiyat_pozisyon", param.Fiyat_pozisyon ?? "");
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();

                Connection.con.Close();
                basarili = true;
            }
            catch (Exception exp)
            {
                basarili = false;
            }
            finally
            {
                if (Connection.con.State == ConnectionState.Open)
                {
                    Connection.con.Close();
                }
            }
            return basarili;
        }
        /// <summary>
        /// Adds an islem_no INTEGER column to tbl_kasa, which DataKasa writes on insert and reads
        /// when listing. SQLite rejects adding a column that already exists, so a repeated call
        /// returns false. A false result therefore also covers the case where the column is already
        /// present.
        /// </summary>
        public static bool CreateCol()
        {
            bool basarili = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "ALTER TABLE tbl_kasa ADD islem_no INTEGER";
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
                Connection.con.Close();
                basarili = true;
            }
            catch (Exception exp)
            {
                basarili = false;
            }
            finally
            {
                if (Connection.con.State == ConnectionState.Open)
                {
                    Connection.con.Close();
                }
            }
            return basarili;
        }
    }
}
