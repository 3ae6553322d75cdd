/*
 * Keeps the cash ledger in tbl_kasa. It adds income and expense rows, lists them with running
 * totals, reads and updates a single row, and deletes rows together with the tbl_satis sale lines
 * that share their islem_no, after adding those lines' quantities back to tbl_stok. Rows belong to
 * a sale through islem_no, and expense rows are written with islem_no 0. Every method except
 * KasaGelirGiderEkle opens and closes the shared Connection.con itself; that method does so only
 * when its db flag is set. Errors are caught and returned as false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using Models;
using System.Data;

namespace DataCommand
{
    public class DataKasa
    {
        /// <summary>
        /// tur chooses the kind of row. True writes an income row with the caller's type, price,
        /// quantity and transaction number. False writes a 'Gider' row whose price, quantity and
        /// islem_no are 0, so only the expense amount counts. With db=true the method opens and
        /// closes Connection.con itself; with db=false the connection must already be open, and it
        /// stays open for the caller.
        /// </summary>
        public static bool KasaGelirGiderEkle(ModelKasa param, bool tur = true, bool db = false)
        {
            bool basarili = false;
            try
            {
                if (db)
                {
                    Connection.con.Open();
                }             
                SQLiteCommand cmd = new SQLiteCommand();
                // Fiyat and Gider_tutar are bound as numbers, so the culture's decimal separator
                // doesn't reach the SQL.
                cmd.CommandText = tur ? "INSERT INTO tbl_kasa (tarih, saat, tur, aciklama, fiyat, adet, gider_tutar, islem_no) VALUES (@tarih,"
                    + "@saat,@tur,@aciklama,@fiyat,'" + param.Miktar + "',@gider_tutar, '"+param.Islem_no.ToString() + "')" :
                    "INSERT INTO tbl_kasa (tarih, saat, tur, aciklama, fiyat, adet, gider_tutar, islem_no) VALUES (@tarih,"
                    + "@saat,'Gider',@aciklama,'0','0',@gider_tutar, '0')" ;
                cmd.Parameters.AddWithValue("@gider_tutar", param.Gider_tutar);
                cmd.Parameters.AddWithValue("@tarih", param.Tarih ?? "");
                cmd.Parameters.AddWithValue("@saat", param.Saat ?? "");
                cmd.Parameters.AddWithValue("@aciklama", param.Aciklama ?? "");
                if (tur)
                {
                    // @tur and @fiyat appear only in the income SQL, so they are bound only then.
                    cmd.Parameters.AddWithValue("@tur", param.Tur ?? "");
                    cmd.Parameters.AddWithValue("@fiyat", param.Fiyat);
                }
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();
                if (db)
                {
                    Connection.con.Close();
                }
                basarili = true;
                // Returning inside try still runs the finally block, which closes the connection
                // only when this method opened it.
                return basarili;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (db && Connection.con.State == ConnectionState.Open)
                {
                    Connection.con.Close();
                }
            }
        }

        /// <summary>
        /// Only the first filter that applies is used, checked in this order: both dates set, then
        /// Tur, then Aciklama, and otherwise every row; the remaining arguments are then ignored.
        /// Results always come newest id first. It returns null on any error.
        /// </summary>
        public static List<ModelKasa> KasaListesi(string Tarih1, string Tarih2, string Tur, string Aciklama)
        {
            ModelKasa MS = null;
            // Kayitlar starts empty, so a query that matches nothing returns an empty list, not
            // null.
            List<ModelKasa> Kayitlar = new List<ModelKasa>();

            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                string komut;
                // Both dates must be non-null. A single date falls through to the Tur and Aciklama
                // checks.
                if (Tarih1 != null && Tarih2 != null)
                {
                    // BETWEEN includes both bounds.
                    komut = "Select * from tbl_kasa where tarih between @tarih1 and @tarih2 order by id desc";
                    cmd.Parameters.AddWithValue("@tarih1", Tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", Tarih2);
                }
                else if (Tur != null)
                {
                    switch (Tur)
                    {
                        case "Gider":
                            komut = "Select * from tbl_kasa where tur='Gider' order by id desc";
                            break;
                        case "Kredi":
                            komut = "Select * from tbl_kasa where tur='Kredi' order by id desc";
                            break;
                        case "Nakit":
                            komut = "Select * from tbl_kasa where tur='Nakit' order by id desc";
                            break;
                        case "Veresiye":
                            komut = "Select * from tbl_kasa where tur='Veresiye' order by id desc";
                            break;
                        case "Gelir":
                            // 'Gelir' means every row that is not an expense, so it includes
                            // Nakit, Kredi and Veresiye rows and any other type.
                            komut = "Select * from tbl_kasa where tur != 'Gider' order by id desc";
                            break;
                        case "Tüm kayıtlar":
                            komut = "Select * from tbl_kasa order by id desc";
                            break;
                        // Any type string not listed here falls back to all rows, the same as 'Tüm
                        // kayıtlar'.
                        default:
                            komut = "Select * from tbl_kasa order by id desc";
                            break;
                    }
                }
                else if (Aciklama != null)
                {
                    // The search text is bound as a parameter and wrapped in % on the SQL side, so
                    // it matches anywhere in aciklama.
                    komut = "Select * from tbl_kasa where aciklama Like '%' || @aciklama || '%' order by id desc";
                    cmd.Parameters.AddWithValue("@aciklama", Aciklama);
                }
                else
                {
                    komut = "Select * from tbl_kasa order by id desc";
                }

                cmd.CommandText = komut;
                cmd.Connection = Connection.con;

                SQLiteDataReader dr = cmd.ExecuteReader();
                // The totals accumulate over the rows in read order, and each row gets a copy of
                // them at that point. The last row in the list therefore carries the totals for
                // the whole result, while the first carries only its own amounts.
                double toplamnakit = 0;
                double toplamkredi = 0;
                double toplamgider = 0;
                double toplamveresiye = 0;
                while (dr.Read())
                {
                    MS = new ModelKasa();


                    MS.Id = Convert.ToInt32(dr["id"]);
                    string createDate = dr["tarih"].ToString();
                    // Only the part before the first space is kept, which drops any time part
                    // stored with the date; a value with no space is kept whole.
                    string[] sdt = createDate.Split(new char[] { ' ' });
                    MS.Tarih = sdt[0];

                    MS.Saat = (dr["saat"].ToString());
                    MS.Tur = (dr["tur"].ToString());
                    MS.Aciklama = (dr["aciklama"].ToString());

                    MS.Fiyat = Convert.ToDouble(dr["fiyat"]);
                    MS.Miktar = Convert.ToInt32(dr["adet"]);
                    // Income is quantity times price; for example, adet 3 and fiyat 2.5 give 7.5.
                    // Expense rows were written with both set to 0, so their income is 0.
                    MS.Gelir_tutari = Convert.ToDouble(dr["adet"]) * Convert.ToDouble(dr["fiyat"]);
                    MS.Gider_tutar = Convert.ToDouble(dr["gider_tutar"]);
                    if (MS.Tur == "Nakit")
                    {
                        toplamnakit = toplamnakit + MS.Gelir_tutari;
                    }
                    if (MS.Tur == "Kredi")
                    {
                        toplamkredi = toplamkredi + MS.Gelir_tutari;
                    }
                    if (MS.Tur == "Veresiye")
                    {
                        toplamveresiye = toplamveresiye + MS.Gelir_tutari;
                    }
                    
                    MS.Toplam_nakit = toplamnakit;
                    MS.Toplam_kredi = toplamkredi;
                    // Every row's expense amount is added, whatever its type.
                    toplamgider = toplamgider + MS.Gider_tutar;
                    MS.Toplam_gider = toplamgider;
                    // The balance counts only cash. For example, Nakit income of 20 and an expense
                    // of 5 give Bakiye 15, while Kredi and Veresiye income go only into Ciro.
                    MS.Bakiye = toplamnakit - toplamgider;
                    MS.Ciro = toplamnakit + toplamkredi + toplamveresiye;
                    MS.Toplam_veresiye = toplamveresiye;
                    // A NULL islem_no makes Convert throw, as does a NULL in any other numeric
                    // column. The whole call then returns null instead of a partial list.
                    MS.Islem_no = Convert.ToInt32(dr["islem_no"]);
                    Kayitlar.Add(MS);
                }
                dr.Close();
                Connection.con.Close();
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                if (Connection.con.State == ConnectionState.Open)
                    Connection.con.Close();
            }

            return Kayitlar;
        }


        /// <summary>
        /// islem=true takes id as a ledger row id, and the sale lines are then looked up by that
        /// row's islem_no. islem=false takes it as a transaction number, deletes every ledger row
        /// carrying it and looks the sale lines up by islem_no = id.
        /// </summary>
        public static bool KasaKayitSil(int id, bool islem=true)
        {
            bool basarili = false;
            try
            {
                ModelStok MS = null;
                List<ModelStok> stoklar = new List<ModelStok>();
                Connection.con.Open();

                SQLiteCommand cmd = new SQLiteCommand();
                //kasa tablosundan kayıtı silme
                if (islem)
                {
                    // The transaction number has to be read before the row is deleted, because
                    // afterwards the row is gone.
                    cmd.CommandText = "Select islem_no from tbl_kasa where id = @id";
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.Connection = Connection.con;
                    object islemNo = cmd.ExecuteScalar();
                    // The same command object is reused for every statement, so the @id binding
                    // from the lookup is cleared first.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE FROM tbl_kasa where id = '" + id + "'";
                    cmd.Connection = Connection.con;
                    cmd.ExecuteNonQuery();
                    // From here on id is the deleted row's transaction number.
                    id = Convert.ToInt32(islemNo);
                }
                else
                {
                    // This removes every ledger row that carries that transaction number, not just
                    // one.
                    cmd.CommandText = "DELETE FROM tbl_kasa where islem_no = '" + id + "'";
                    cmd.Connection = Connection.con;
                    cmd.ExecuteNonQuery();
                }



                //Kasadan gelen id ile satıştan satılan ürünleri bulma
                cmd.CommandText = "Select * from tbl_satis where islem_no = '" + id + "'";
                cmd.Connection = Connection.con;
                // Sale lines are collected into a list, and the reader is closed before any update
                // runs on the connection.
                SQLiteDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        MS = new ModelStok();
                        
                        MS.Id = Convert.ToInt32(dr["stok_id"]);
                        MS.Miktar = Convert.ToInt32(dr["miktar"]);
                        stoklar.Add(MS);                       
                    }
                }
                dr.Close();
                // Each sold quantity is added back to the stock row it was sold from. A stock row
                // deleted since then is skipped silently.
                for (int i = 0;i<=stoklar.Count-1;i++)
                {
                    //satılan ürünlerin adetini tekrar stoğa ekleme
                    cmd.CommandText = "UPDATE tbl_stok set miktar = miktar + " + stoklar[i].Miktar +
                "   where  id=@id ";
                    // The command object is reused, so earlier parameters have to be cleared
                    // before @id is bound again.
                    cmd.Parameters.Clear();
                    // For example, a sale line with stok_id 7 and miktar 3 runs miktar = miktar +
                    // 3 on stock row 7.
                    cmd.Parameters.AddWithValue("@id", stoklar[i].Id);
                    cmd.Connection = Connection.con;
                    cmd.ExecuteNonQuery();
                }
                // Cleared so the final delete runs without the last stock row's @id still bound.
                cmd.Parameters.Clear();
                
                //satış tablosundan ürünleri silme
                cmd.CommandText = "DELETE FROM tbl_satis  where islem_no ='"+id+"' ";
                cmd.Connection = Connection.con;
                // The sale lines are deleted only after their quantities have been read and
                // restored, because the restore takes them from this table.
                cmd.ExecuteNonQuery();

                Connection.con.Close();
                basarili = true;
            }
            catch (Exception exp)
            {
                // The steps run one after another with no transaction. If one fails, the steps
                // before it stay done and the method returns false.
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
        /// Reads one ledger row by id, returning null when none exists or reading fails. Unlike
        /// KasaListesi, it keeps tarih whole and does not fill the income, total or islem_no
        /// fields.
        /// </summary>
        public static ModelKasa KayıtBilgisiGetir(int id)
        {
            ModelKasa MS = null;

            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "Select * from tbl_kasa where id ='" + id + "'";
                cmd.Connection = Connection.con;
                SQLiteDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    MS = new ModelKasa();

                    MS.Id = Convert.ToInt32(dr["id"]);
                    MS.Tarih = dr["tarih"].ToString();
                    MS.Saat = (dr["saat"].ToString());
                    MS.Tur = (dr["tur"].ToString());
                    MS.Aciklama = (dr["aciklama"].ToString());
                    MS.Fiyat = Convert.ToDouble(dr["fiyat"]);
                    MS.Miktar = Convert.ToInt32(dr["adet"]);
                    MS.Gider_tutar = Convert.ToDouble(dr["gider_tutar"]);
                }
                dr.Close();
                Connection.con.Close();
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                if (Connection.con.State == ConnectionState.Open)
                    Connection.con.Close();
            }

            return MS;
        }
        /// <summary>
        /// Updates the type, description, price, quantity and expense amount of the row with
        /// param.Id, leaving tarih, saat and islem_no unchanged. Price and expense amount are bound
        /// as parameters, while the quantity and id are placed into the SQL text. True means the
        /// statement ran, whether or not the id matched a row.
        /// </summary>
        public static bool KayitGuncelle(ModelKasa param)
        {
            bool basarili = false;
            try
            {
                Connection.con.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "UPDATE tbl_kasa set tur = @tur, aciklama=@aciklama" +
                    ", fiyat=@fiyat, adet='" + param.Miktar + "', gider_tutar=@gider_tutar   where id ='" + param.Id + "' ";
                cmd.Parameters.AddWithValue("@fiyat", param.Fiyat);
                cmd.Parameters.AddWithValue("@gider_tutar", param.Gider_tutar);
                cmd.Parameters.AddWithValue("@tur", param.Tur ?? "");
                cmd.Parameters.AddWithValue("@aciklama", param.Aciklama ?? "");
                cmd.Connection = Connection.con;
                cmd.ExecuteNonQuery();

                basarili = true;
                Connection.con.Close();
            }
            catch (Exception exp)
            {
                return false;
            }
            finally
            {
                if (Connection.con.State == ConnectionState.Open)
                    Connection.con.Close();
            }
            return basarili;
        }
    }
}
