/*
 * Reads and writes the company details kept in the tbl_firma row with id 1, mapping seven text
 * columns to a ModelFirma. Both methods open the shared Connection.con, run one command and close
 * it, and a finally block closes it if an exception skipped the normal close. Failures come back
 * as false or null rather than as exceptions.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Models;
namespace DataCommand
{
    public class DataFirma
    {
        /// <summary>
        /// Overwrites all seven company fields of row 1, with each null field stored as an empty
        /// string. Email goes into the mail column. It returns true once the statement runs, even
        /// if no row with id 1 exists.
        /// </summary>
        public static bool FirmaBilgiGuncelle(ModelFirma param)
        {
            bool basarili = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "UPDATE tbl_firma set firma_adi=@firma_adi" +
                    ", adres=@adres, telefon=@telefon, fax=@fax" +
                    ", gsm=@gsm, mail=@mail, web=@web where id=1 ";
                cmd.Parameters.AddWithValue("@firma_adi", param.FirmaAdi ?? "");
                cmd.Parameters.AddWithValue("@adres", param.Adres ?? "");
                cmd.Parameters.AddWithValue("@telefon", param.Telefon ?? "");
                cmd.Parameters.AddWithValue("@fax", param.Fax ?? "");
                cmd.Parameters.AddWithValue("@gsm", param.Gsm ?? "");
                cmd.Parameters.AddWithValue("@mail", param.Email ?? "");
                cmd.Parameters.AddWithValue("@web", param.Web ?? "");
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
        /// Returns null when there is no row with id 1 or on any error. Every column is read
        /// through ToString, which turns a NULL column into an empty string, so NULL values alone
        /// never make it return null.
        /// </summary>
        public static ModelFirma FirmaBilgileriGetir()
        {
            ModelFirma MF = null;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_firma Where id=1";
                cmd.Connection = Connection.con;
                SQLiteDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    MF = new ModelFirma();
                    MF.FirmaAdi = dr["firma_adi"].ToString();
                    MF.Adres = dr["adres"].ToString();
                    MF.Telefon = dr["telefon"].ToString();
                    MF.Gsm = dr["gsm"].ToString();
                    MF.Email = dr["mail"].ToString();
                    MF.Fax = dr["fax"].ToString();
                    MF.Web = dr["web"].ToString();
                }
                dr.Close();
                Connection.con.Close();
            }
            catch (Exception exp)
            {
                MF = null;
            }
            finally
            {
                if (Connection.con.State == ConnectionState.Open)
                    Connection.con.Close();
            }
            return MF;
        }
    }
}
