namespace Ixlavio.Common.Lokalisierung
{
    /// <summary>
    ///     Länder, deren Produktdaten unterschieden werden. Großgeschrieben ergibt der Name
    ///     das Präfix der landesbezogenen Spaltentitel der Produktdaten (z. B. "DE Bestellbezeichnung").
    ///     </summary>
    public enum LandesCode
    {
        /// <summary>
        /// Renaming a member changes which country-prefixed columns are read for it.
        /// </summary>
        De,
        Usa,
        Can,
        UK,
        Fr
    }
}
