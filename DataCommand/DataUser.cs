/*
 * Reads and updates user rows in tbl_kullanici over the shared Connection.con, opening and closing
 * it around each command as DataStok does. The login check returns the matched row's id as a byte,
 * with 0 standing for no match or an error. The save methods report success as a bool.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace DataCommand
{
    public class DataUser
    {
        #region User
        /// <summary>
        /// Writes the given kullanici_adi and sifre to the row with id 1, then sets both columns to
        /// empty text on the row with id 2. The two updates are separate statements, so if the
        /// second throws, the first stays applied and the method returns false.
        /// </summary>
        public static bool KullaniciAdiKaydi(ModelUser param)
        {
            bool rst = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "UPDATE tbl_kullanici set kullanici_adi=@kullanici_adi, sifre=@sifre where id=1 ";
                cmd.Parameters.AddWithValue("@kullanici_adi", param.KullaniciAdi);
                cmd.Parameters.AddWithValue("@sifre", param.Sifre);
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
                // Clearing leaves the second, literal statement with no parameters bound.
                cmd.Parameters.Clear();
                cmd.CommandText = "UPDATE tbl_kullanici set kullanici_adi='', sifre=''where id=2 ";
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
                Connection.con.Close();
                rst = true;
            }
            catch
            {
                rst = false;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open)
                {
                    Connection.con.Close();
                }
            }
            return rst;
        }

        /// <summary>
        /// Returns the id of a row matching both kullanici_adi and sifre exactly; if several rows
        /// match, the last one read wins. An id above 255 makes Convert.ToByte throw, which the
        /// catch turns into 0, the same value as no match.
        /// </summary>
        public static byte KullaniciGirisi(ModelUser param)
        {
            byte rst = 0;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_kullanici Where kullanici_adi = @kullanici_adi and sifre=@sifre";
                cmd.Parameters.AddWithValue("@kullanici_adi", param.KullaniciAdi);
                cmd.Parameters.AddWithValue("@sifre", param.Sifre);
                cmd.Connection = Connection.con;
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    rst = Convert.ToByte(reader["id"]);
                }
                reader.Close();
                Connection.con.Close();
            }
            catch
            {
                rst = 0;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open)
                    Connection.con.Close();
            }
            return rst;
        }

        /// <summary>
        /// Lists every user row with kullanici_adi and id only; sifre is not read. Returns null if
        /// anything throws.
        /// </summary>
        public static List<ModelUser> KullanıcıBilgileriGetir()
        {
            ModelUser model = null;
            List<ModelUser> list = new List<ModelUser>();
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_kullanici";
                cmd.Connection = Connection.con;
                var rst = cmd.ExecuteReader();
                while (rst.Read())
                {
                    model = new ModelUser();
                    model.KullaniciAdi = rst["kullanici_adi"].ToString();
                    model.Id=Convert.ToInt32(rst["id"].ToString());
                    list.Add(model);
                }
                rst.Close();
                Connection.con.Close();
            }
            catch
            {
                list = null;
            }
            finally
            {
                if (Connection.con.State == System.Data.ConnectionState.Open)
                    Connection.con.Close();
            }
            return list;
        }

        /// <summary>
        /// Updates each user by its id, opening and closing the connection for each element. The
        /// first failure returns false at once and leaves earlier updates applied. An empty list
        /// returns false because rst starts false and the loop never runs.
        /// </summary>
        public static bool KullaniciGuncelle(List<ModelUser> param)
        {
            bool rst = false;
            for (byte i = 0; i < param.Count; i++)
            {
                try
                {
                    Connection.con.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.CommandText = "UPDATE tbl_kullanici set kullanici_adi=@kullanici_adi, sifre=@sifre where id=@id ";
                    cmd.Parameters.AddWithValue("@kullanici_adi", param[i].KullaniciAdi);
                    cmd.Parameters.AddWithValue("@sifre", param[i].Sifre);
                    cmd.Parameters.AddWithValue("@id", param[i].Id.ToString());
                    cmd.Connection = Connection.con;
                    cmd.ExecuteNonQuery();
                    Connection.con.Close();
                    rst = true;
                }
                catch
                {
                    rst = false;
                    return rst;
                }
                finally
                {
                    if (Connection.con.State == System.Data.ConnectionState.Open)
                    {
                        Connection.con.Close();
                    }
                }
            }
            return rst;
        }
        #endregion
    }
}
