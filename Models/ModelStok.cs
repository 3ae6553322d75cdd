/*
 * One shape shared by stock items, basket lines, sale lines and profit rows; the tests read each
 * of these kinds of row through this type.
 */
namespace Models
{
    public class ModelStok
    {
        public int Id { get; set; }
        public string Sekme { get; set; }
        public string Barkod { get; set; }
        public string Urun_adi { get; set; }
        public string Birim { get; set; }
        public int Miktar { get; set; }
        public double Maaliyet { get; set; }
        public double Birim_fiyat { get; set; }
        public string Hizli_satis { get; set; }
        public string Tarih { get; set; }
        public string Saat { get; set; }
        public string Tur { get; set; }
        public int Islem_no { get; set; }
        public double Indirim { get; set; }
        /// <summary>
        /// Line amount; Genel_tutar is a running sum down the basket, so lines of 5 and 6 read back
        /// as 5 and 11.
        /// </summary>
        public double Tutar { get; set; }
        public double Genel_tutar { get; set; }
        /// <summary>
        /// For 10 items with cost 3 and price 5, Stoklar returns 30 here, 50 in Toplam_satis and 20
        /// in Kar_tutari.
        /// </summary>
        public double Toplam_maaliyet { get; set; }
        public double Toplam_satis { get; set; }
        public double Kar_tutari { get; set; }
    }
}
