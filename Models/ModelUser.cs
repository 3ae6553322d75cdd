/*
 * Name and password pair; on a match KullaniciGirisi returns the matching row's Id.
 */
namespace Models
{
    public class ModelUser
    {
        public int Id { get; set; }
        public string KullaniciAdi { get; set; }
        public string Sifre { get; set; }
    }
}
