/*
 * Company details, all strings, that BLLFirma saves together; the tests show that an update with a
 * null FirmaAdi is refused.
 */
namespace Models
{
    public class ModelFirma
    {
        public string FirmaAdi { get; set; }
        public string Adres { get; set; }
        public string Telefon { get; set; }
        public string Fax { get; set; }
        public string Gsm { get; set; }
        public string Email { get; set; }
        public string Web { get; set; }
    }
}
