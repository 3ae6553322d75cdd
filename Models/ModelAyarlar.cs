/*
 * Property bag holding the till settings; the tests check that BLLAyarlar.AyarlariGuncelle stores
 * every property and AyarlariGetir returns each one unchanged.
 */
namespace Models
{
    public class ModelAyarlar
    {
        public int Satis_sonu_fis { get; set; }
        public string Fis_yazici { get; set; }
        public string Barkod_yazici { get; set; }
        public string Rapor_yazici { get; set; }
        public int Buton_width { get; set; }
        public int Buton_height { get; set; }
        public string Buton_font { get; set; }
        public int Font_size { get; set; }
    }
}
