/*
 * Checks basket and sale requests before handing them to DataPerakende. Baskets are numbered by a
 * byte; SepetiGetir and PerakendeSatisIptal accept only 1 to 3, while the add and remove methods
 * check the product id but not the basket. Finishing a sale is two steps: DataPerakende records
 * the sale, then each sold line's quantity is deducted from stock. Deleting a sale also removes
 * the cash record with the same number.
 */
using System.Collections.Generic;
using Models;
using DataCommand;

namespace BusinessLogicLayer
{
    public class BLLPerakende
    {
        public static List<ModelStok> PerakendeAdetKontrol(int id)
        {
            return DataPerakende.PerakendeAdetKontrol(id);          
        }
        public static bool PerakendeSepetKaydi(int id, byte sepet, int miktar,double birim_fiyat)
        {
            if (id>0)
            {
                // A product already in this basket has its quantity raised, which needs a positive
                // unit price; a new one is added with no price check.
                if (DataPerakende.PerakendeSepetteVarmiKontrol(id, sepet) == true)
                {
                    if (birim_fiyat>0)
                    {
                      return  DataPerakende.PerakendeMiktarArttir(id, sepet, birim_fiyat, miktar);
                    }
                    return false;
                }
              return  DataPerakende.PerakendeSepetKaydi(id, sepet, miktar, birim_fiyat);
            }
            return false;            
        }
        public static List<ModelStok> SepetiGetir(byte sepet)
        {
            if (sepet >0 && sepet<=3)
            {
                return DataPerakende.SepetiGetir(sepet);
            }
            return null;
        }
        public static bool PerakendeyiSepettenSil(int id, byte sepet)
        {
            if (id>0)
            {
                return DataPerakende.PerakendeyiSepettenSil(id, sepet);
            }
            return false;
          
            
        }
        public static bool PerakendeSatisIptal(byte sepet)
        {
            if (sepet > 0 && sepet <= 3)
            {
                return DataPerakende.PerakendeSatisIptal(sepet);
            }
            return false;
        }
        public static bool PerakendeSatisIslemi(List<ModelStok> list,string OdemeTuru, double indirim, double nakit, double kredi, string Aciklama)
        {
            if (list!=null)
            {
                if (DataPerakende.PerakendeSatisIslemi( list, OdemeTuru,  indirim,  nakit,  kredi, Aciklama)==true)
                {
                    try
                    {
                        // Each line deducts its own Miktar: for lines with Miktar 3 and 1,
                        // PerakendeMiktariDus is called with 3 and then 1, using each line's Id.
                        for (int i = 0; i < list.Count; i++)
                        {
                            DataPerakende.PerakendeMiktariDus(list[i].Id,list[i].Miktar);
                        }
                        return true;
                        
                    }
                    catch
                    {
                        return false;
                    }
                }                
            }
            return false;
        }
        public static ModelStok PerakendeBarkodlaGetir(string barkod)
        {
            // Only null is rejected; an empty barcode is still looked up.
            if (barkod!=null)
            {

                 return DataPerakende.PerakendeBarkodlaGetir(barkod);
            }
            return null;
            
        }
        public static List<ModelStok> SatisHareketleri(string Tarih1, string Tarih2)
        {
            return DataPerakende.SatisHareketleri(Tarih1, Tarih2);
        }
        public static bool SatisHareketiSil(int islemNo)
        {
            if (DataPerakende.SatisHareketiSil(islemNo)==true)
            {
                // The result is that of the DataKasa delete, called with false as its flag.
                return DataKasa.KasaKayitSil(islemNo, false);
            }
            return false;
            
        }
        public static List<ModelStok> HizliSatisSekmeleri()
        {
            return DataPerakende.HizliSatisSekmeleri();
        }
        public static List<ModelStok> HizliSatisButonlari(string sekme)
        {
            return DataPerakende.HizliSatisButonlari(sekme);
        }
    }
}
