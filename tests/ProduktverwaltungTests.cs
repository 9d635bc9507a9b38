/*
 * Reads the embedded product data for Germany and the USA and checks product order, parsed names
 * and values, and that both countries share the same values.
 */
using System.Linq;
using Ixlavio.Calculation.Isokorb.KST.AnschlussDaten;
using Ixlavio.Common.Lokalisierung;
using Xunit;

namespace Ixlavio.Calculation.Tests
{
    public class ProduktverwaltungTests
    {
        [Fact]
        public void ProduktdatenEinlesen_De_LiefertJeProduktzeileNamenUndWerte()
        {
            var produkte = Produktverwaltung.ProduktdatenEinlesen(LandesCode.De);

            // The De data yields exactly these four products, in this order.
            Assert.Equal(new[] { "KST 16 ZST", "KST 16 QST", "KST 22 ZST", "KST 22 QST" }, produkte.Select(p => p.Kurzbezeichnung));
            // C_D,Rd steht als Text "116,8" in der Mappe, die Querkräfte als "NP"
            var erwartet = new IsokorbDaten("Schöck Isokorb KST 16 ZST", "Schöck Isokorb KST ZST 16", "KST 16 ZST", "KST ZST 16",
                "ZST 16", "ZV 16", "KST-Z", "ZST", 116.8, 116.8, 0, 0, 0, 0, 116.8, 650, 230, 89.4, 116.8, 16, 80, 180, 80, "Z", 40);
            // One Equals call checks the whole first record against the expected one.
            Assert.True(erwartet.Equals(produkte[0]));
            // KST 22 ZST hat keine alte Bestellbezeichnung: die leere Zelle fehlt in der Zeile
            Assert.Null(produkte[2].BestellbezeichnungAlt);
            // The same row still yields the correct Tragstufe despite the missing cell.
            Assert.Equal("ZST 22", produkte[2].Tragstufe);
        }

        [Fact]
        public void ProduktdatenEinlesen_Usa_LiefertUsaNamenMitGleichenWerten()
        {
            var de = Produktverwaltung.ProduktdatenEinlesen(LandesCode.De);
            var usa = Produktverwaltung.ProduktdatenEinlesen(LandesCode.Usa);

            Assert.Equal(new[] { "S16 Z", "S16 Q", "S22 Z", "S22 Q" }, usa.Select(p => p.Kurzbezeichnung));
            // The USA's old order name is the long designation, not the short USA name.
            Assert.Equal("Schöck Isokorb S16 ZST", usa[0].BestellbezeichnungAlt);
            // Values are compared per product in order, so the two countries differ only in their
            // names.
            Assert.Equal(de.Select(p => (p.C_DRd, p.C_VRd, p.Kz)), usa.Select(p => (p.C_DRd, p.C_VRd, p.Kz)));
        }
    }
}
