/*
 * One till row, as BLLKasa writes and reads it; rows from KasaListesi also carry the Toplam_
 * fields, Bakiye and Ciro, which the tests read from the last row.
 */
namespace Models
{
    public class ModelKasa
    {
        public int Id { get; set; }
        public string Tarih { get; set; }
        public string Saat { get; set; }
        public string Tur { get; set; }
        public string Aciklama { get; set; }
        public double Fiyat { get; set; }
        public int Miktar { get; set; }
        /// <summary>
        /// In the tests a row with Fiyat 12.5 and Miktar 2 is read back with 25 here.
        /// </summary>
        public double Gelir_tutari { get; set; }
        public double Gider_tutar { get; set; }
        public double Toplam_nakit { get; set; }
        public double Toplam_kredi { get; set; }
        public double Toplam_gider { get; set; }
        public double Toplam_veresiye { get; set; }
        /// <summary>
        /// In the tests, totals of nakit 100, kredi 50, gider 30 and veresiye 20 come back with
        /// Bakiye 70 (100 − 30) and Ciro 170 (100 + 50 + 20).
        /// </summary>
        public double Bakiye { get; set; }
        public double Ciro { get; set; }
        public int Islem_no { get; set; }
    }
}
