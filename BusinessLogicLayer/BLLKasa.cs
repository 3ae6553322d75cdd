/*
 * Checks cash-record input before passing it to DataKasa, returning false or null instead of
 * calling it when a check fails; ids must be above zero for deletes and single-record reads.
 */
using System.Collections.Generic;
using Models;
using DataCommand;

namespace BusinessLogicLayer
{
    public class BLLKasa
    {
        public static bool KasaGelirGiderEkle(ModelKasa param, bool tur = true)
        {
            // tur picks the rule set: true needs Tur, Fiyat above zero and Miktar above zero;
            // false needs Aciklama and Gider_tutar above zero.
            if (tur == true)
            {
                if (param.Tur!=null && param.Fiyat>0 && param.Miktar>0)
                {
                    // Both branches pass true as the third argument.
                    return DataKasa.KasaGelirGiderEkle(param, tur, true);
                }
                return false;
            }
            else if (param.Aciklama!=null && param.Gider_tutar>0)
            {
                return DataKasa.KasaGelirGiderEkle(param, tur, true);

            }
            return false;
        }

        public static List<ModelKasa> KasaListesi(string Tarih1,string Tarih2,string Tur,string Aciklama)
        {
            return DataKasa.KasaListesi(Tarih1, Tarih2, Tur, Aciklama);
        }
        public static bool KasaKayitSil(int id,bool islem=true)
        {
            if (id>0)
            {
                // Same as passing islem through unchanged.
                if (islem==true)
                {
                    return DataKasa.KasaKayitSil(id, true);
                }
                return DataKasa.KasaKayitSil(id, false);
             
            }
            return false;
        }
        public static  ModelKasa KayıtBilgisiGetir(int id)
        {
            if (id>0)
            {
                return DataKasa.KayıtBilgisiGetir(id);
            }
            return null;
        }
        public static bool KayitGuncelle(ModelKasa param)
        {
            // Only the empty string is rejected, so a null Aciklama still reaches DataKasa.
            if (param.Id>0 && param.Aciklama!="")
            {
                return DataKasa.KayitGuncelle(param);
            }
            return false;
        }
    }
}
