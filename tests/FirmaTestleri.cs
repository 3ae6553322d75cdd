/*
 * Checks that company details round-trip and that a failed update leaves the stored row unchanged.
 */
using BusinessLogicLayer;
using Models;
using Xunit;

namespace Tests
{
    public class FirmaTestleri : VeriTabaniTesti
    {
        [Fact]
        public void FirmaBilgiGuncelle_GetirYeniBilgileriVerir_FirmaAdiNullReddedilir()
        {
            ModelFirma firma = new ModelFirma { FirmaAdi = "Köşe Market", Adres = "Çarşı Cad. 5", Telefon = "0212 111", Fax = "0212 222", Gsm = "0555 333", Email = "bilgi@ornek.test", Web = "ornek.test" };

            Assert.True(BLLFirma.FirmaBilgiGuncelle(firma));
            AyniAlanlar(firma, BLLFirma.FirmaBilgileriGetir());

            // A null FirmaAdi is refused, and reading Adres back shows nothing was written.
            Assert.False(BLLFirma.FirmaBilgiGuncelle(new ModelFirma { Adres = "Yeni adres" }));
            Assert.Equal("Çarşı Cad. 5", BLLFirma.FirmaBilgileriGetir().Adres);
        }
    }
}
