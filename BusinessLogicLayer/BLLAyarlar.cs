/*
 * Passes each settings and barcode-settings read and update, plus CreateCol, straight to the
 * DataAyarlar method of the same name; no input is checked here, so results and any exceptions
 * come unchanged from DataAyarlar.
 */
using Models;
using DataCommand;

namespace BusinessLogicLayer
{
    public class BLLAyarlar
    {
        public static ModelAyarlar AyarlariGetir()
        {
            return DataAyarlar.AyarlariGetir();
        }
        public static ModelBarkod BarkodAyarlariGetir()
        {
            return DataAyarlar.BarkodAyarlariGetir();
        }
        public static bool AyarlariGuncelle(ModelAyarlar param)
        {
            return DataAyarlar.AyarlariGuncelle(param);
        }
        public static bool BarkodAyarlariGuncelle(ModelBarkod param)
        {
            return DataAyarlar.BarkodAyarlariGuncelle(param);
        }
        public static bool CreateCol()
        {
            return DataAyarlar.CreateCol();
        }
    }
}
