/*
 * Checks user input before calling DataUser: registration rejects an empty name or password, login
 * rejects a null one and returns 0, and updates forward the whole list unchecked.
 */
using System.Collections.Generic;
using Models;
using DataCommand;

namespace BusinessLogicLayer
{
    public class BLLUser
    {
        public static bool KullaniciAdiKaydi(ModelUser param)
        {
            // A null name or password is not rejected here.
            if (param.KullaniciAdi!="" && param.Sifre!="")
            {
                return DataUser.KullaniciAdiKaydi(param);
            }
            return false;
        }
        public static byte KullaniciGirisi(ModelUser param)
        {
            if (param.KullaniciAdi!=null && param.Sifre!=null)
            {
                // Otherwise the byte from DataUser is returned as is.
                return DataUser.KullaniciGirisi(param);
            }
            return 0;
        }
        public static List<ModelUser> KullanıcıBilgileriGetir()
        {
            return DataUser.KullanıcıBilgileriGetir();
        }
        public static bool KullaniciGuncelle(List<ModelUser> param)
        {
            return DataUser.KullaniciGuncelle(param);
        }
    }
}
