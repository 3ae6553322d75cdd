/*
 * Validates stock records before passing them to DataStok, returning false or null instead of
 * calling it when a check fails; list reads other than Stoklar and the date-range profit list are
 * forwarded unchecked.
 */
using System.Collections.Generic;
using Models;
using DataCommand;

namespace BusinessLogicLayer
{
    public class BLLStok
    {
        public static bool StokKaydet(ModelStok param)
        {
            // A new record needs a barcode and name and a positive quantity, unit price and cost.
            if (param.Barkod != null && param.Urun_adi != null && param.Miktar > 0 && param.Birim_fiyat > 0 && param.Maaliyet > 0)
            {
                return DataStok.StokKaydet(param);
            }
            return false;
        }

        public static List<ModelStok> StokTekBilgiGetir(int id,string barkod)
        {
            // Either key is enough; a null barkod passes because only the empty string is tested.
            if (id>0 || barkod !="")
            {
                return DataStok.StokTekBilgiGetir(id, barkod);
            }
            return null;
        }


        public static bool StokGuncelle(ModelStok param)
        {
            // Unlike StokKaydet, Miktar is not checked, and Barkod is tested only against the
            // empty string.
            if (param.Barkod != "" && param.Urun_adi != null && param.Birim_fiyat > 0 && param.Maaliyet > 0)
            {
                return DataStok.StokGuncelle(param);
            }
            return false;
        }


        public static bool StokSil(int id)
        {
            if (id > 0)
            {
                return DataStok.StokSil(id);
            }
            return false;

        }


        public static List<ModelStok> Stoklar()
        {
            try
            {
                return DataStok.Stoklar();
            }
            catch
            {
                return null;
            }
        }

        public static List<ModelStok> KarHesaplaListesi()
        {
            return DataStok.KarHesaplaListesi();
        }
        public static List<ModelStok> KarHesaplaListesiTarihlerArasi(string tarih1,string tarih2)
        {
            // Only presence is checked, not the date format.
            if (tarih1!=null && tarih2!=null)
            {
                return DataStok.KarHesaplaListesiTarihlerArasi(tarih1, tarih2);
            }
            return null;
            
        }
        public static List<ModelStok> BarkodListesi()
        {
            return DataStok.BarkodListesi();
        }
    }
}
