/*
 * Tests registering, logging in, listing and updating users, where a login returns a user's id or
 * 0.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessLogicLayer;
using Models;
using Xunit;

namespace Tests
{
    public class KullaniciTestleri : VeriTabaniTesti
    {
        [Fact]
        public void Kullanici_KayitGirisListeGuncelle()
        {
            // An empty name is refused.
            Assert.False(BLLUser.KullaniciAdiKaydi(new ModelUser { KullaniciAdi = "", Sifre = "1234" }));
            Assert.True(BLLUser.KullaniciAdiKaydi(new ModelUser { KullaniciAdi = "kasiyer", Sifre = "1234" }));

            Assert.Equal(1, BLLUser.KullaniciGirisi(new ModelUser { KullaniciAdi = "kasiyer", Sifre = "1234" }));
            Assert.Equal(0, BLLUser.KullaniciGirisi(new ModelUser { KullaniciAdi = "kasiyer", Sifre = "yanlış" }));
            // A missing password gives 0, the same as a wrong one.
            Assert.Equal(0, BLLUser.KullaniciGirisi(new ModelUser { KullaniciAdi = "kasiyer" }));

            // Rows come in ascending id order; row 2 has an empty name and is renamed below.
            Assert.Equal(new[] { (1, "kasiyer"), (2, "") }, BLLUser.KullanıcıBilgileriGetir().Select(k => (k.Id, k.KullaniciAdi)));

            // Rows are matched by Id; user 1 can still log in afterwards with its old details.
            Assert.True(BLLUser.KullaniciGuncelle(new List<ModelUser> { new ModelUser { Id = 2, KullaniciAdi = "mudur", Sifre = "abcd" } }));
            Assert.Equal(2, BLLUser.KullaniciGirisi(new ModelUser { KullaniciAdi = "mudur", Sifre = "abcd" }));
            Assert.Equal(1, BLLUser.KullaniciGirisi(new ModelUser { KullaniciAdi = "kasiyer", Sifre = "1234" }));
        }
    }
}
