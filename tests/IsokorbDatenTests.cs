/*
 * Checks that IsokorbDaten.Equals tells records apart by short name and by numeric value.
 */
using Ixlavio.Calculation.Isokorb.KST.AnschlussDaten;
using Xunit;

namespace Ixlavio.Calculation.Tests
{
    public class IsokorbDatenTests
    {
        /// <summary>
        /// Builds a record where only the short name and one value vary, so each comparison differs
        /// in at most one field.
        /// </summary>
        private static IsokorbDaten Daten(string kurzbezeichnung, double cNRd) =>
            new IsokorbDaten("KST 16 ZST", "KST ZST 16", kurzbezeichnung, "ZV 16", "ZST 16", "ZV 16", "KST-Z", "ZST",
                116.8, cNRd, 0, 0, 0, 0, 116.8, 650, 230, 89.4, 116.8, 16, 80, 180, 80, "Z", 40);

        [Fact]
        public void Equals_VergleichtNamenUndWerteMitToleranz()
        {
            Assert.True(Daten("KST 16 ZST", 116.8).Equals(Daten("KST 16 ZST", 116.8)));
            Assert.False(Daten("KST 16 ZST", 116.8).Equals(Daten("KST 16 QST", 116.8)));
            // A difference of only 1e-9 already counts as unequal.
            Assert.False(Daten("KST 16 ZST", 116.8).Equals(Daten("KST 16 ZST", 116.8 + 1e-9)));
        }
    }
}
