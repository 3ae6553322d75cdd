/*
 * Guards calls to DataFirma: updates go through only when FirmaAdi is non-null, and reads turn any
 * exception into null.
 */
using Models;
using DataCommand;

namespace BusinessLogicLayer
{
    public class BLLFirma
    {
        public static bool FirmaBilgiGuncelle(ModelFirma param)
        {
            if (param.FirmaAdi!=null)
            {
                return DataFirma.FirmaBilgiGuncelle(param);
            }
            return false;
        }
        public static ModelFirma FirmaBilgileriGetir()
        {
            try
            {
                return DataFirma.FirmaBilgileriGetir();
            }
            catch
            {
                return null;
            }
        }
    }
}
