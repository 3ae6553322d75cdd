/*
 * Barcode-label settings that BLLAyarlar.BarkodAyarlariGuncelle stores and BarkodAyarlariGetir
 * reads back; the tests check that every property comes back unchanged. Font names and the two
 * pozisyon values are strings, and every size, width, height and offset is an int.
 */
namespace Models
{
    public class ModelBarkod
    {
        public string Barkod_font { get; set; }
        public int Barkod_font_size { get; set; }
        public string Urun_font { get; set; }
        public int Urun_font_size { get; set; }
        public string Fiyat_font { get; set; }
        public int Fiyat_font_size { get; set; }
        public int Etiket_genislik { get; set; }
        public int Etiket_yukseklik { get; set; }
        public int Barkod_genislik { get; set; }
        public int Barkod_yukseklik { get; set; }
        public int Logo_genislik { get; set; }
        public int Logo_yukseklik { get; set; }
        /// <summary>
        /// Holds text such as "Sol" in the tests, not a number; Fiyat_pozisyon works the same way.
        /// </summary>
        public string Urun_pozisyon { get; set; }
        public int Urun_ust { get; set; }
        public string Fiyat_pozisyon { get; set; }
        public int Fiyat_ust { get; set; }
        public int Barkod_sol { get; set; }
        public int Barkod_ust { get; set; }
        public int Logo_sol { get; set; }
        public int Logo_ust { get; set; }
    }
}
