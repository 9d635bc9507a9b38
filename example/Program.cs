/*
 * Parses the country named by the first command-line argument, reads that country's product data
 * and prints one console line per product with its names and values.
 */
using System;
using Ixlavio.Calculation.Isokorb.KST.AnschlussDaten;
using Ixlavio.Common.Lokalisierung;

namespace Ixlavio.Calculation.Beispiel
{
    /// <summary>
    ///     Gibt die Produktdaten des auf der Kommandozeile genannten Landes aus (z. B. `De`).
    ///     </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Enum.Parse is case-sensitive here, so `De` works but `DE` throws, and a run without
            // arguments already throws on args[0].
            var landesCode = Enum.Parse<LandesCode>(args[0]);
            foreach (IsokorbDaten p in Produktverwaltung.ProduktdatenEinlesen(landesCode))
            {
                Console.WriteLine($"{p.Bestellbezeichnung} | {p.Kurzbezeichnung} | {p.Tragstufe} | {p.Modul} | {p.IkStatischeVariante} | " +
                    $"N,Rd {p.C_NRd} Z,Ed {p.C_ZEd} ZD,Ed {p.C_ZDEd} Z,Rd {p.C_ZRd} D,Rd {p.C_DRd} " +
                    $"V,Rd {p.C_VRd} V,y,Rd {p.C_VyRd} VZ,Rd {p.C_VZRd} VD,Rd {p.C_VDRd} kz {p.Kz} kd {p.Kd} " +
                    $"Höhe {p.IKHoehe} Länge {p.IKElemLaenge} Gewinde {p.GewindeD} Breite {p.IKBreite} Abstand {p.AbstandGewinde}");
            }
        }
    }
}
