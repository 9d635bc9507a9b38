/*
 * Holds the catalogue data of one connection element: order and short designations with their
 * alternate forms, load-capacity level, module, static variant, resistance coefficients and
 * element dimensions. Values are set through the full constructor or by code in the same assembly,
 * since every setter is internal. The Equals overload compares all these members, strings exactly
 * and numbers within a small absolute tolerance.
 */
using System;

namespace Ixlavio.Calculation.Isokorb.KST.AnschlussDaten
{
   /// <summary>
   /// The debugger shows an instance by its short designation only.
   /// </summary>
   [System.Diagnostics.DebuggerDisplay("{Kurzbezeichnung}")]
   public class IsokorbDaten
   {

      /// <summary>
      /// Always false; it has no setter and reads no other member.
      /// </summary>
      public bool AltenNamenAnzeigen => false;

      public string Bestellbezeichnung { get; internal set; }

      public string Kurzbezeichnung { get; internal set; }

      public string Tragstufe { get; internal set; }

      public string BestellbezeichnungAlt { get; internal set; }
      /// <summary>
      /// Defaults to an empty string, while the other alternate names default to null, so two
      /// parameterless instances can differ from ones built with null alternates.
      /// </summary>
      public string KurzbezeichnungAlt { get; internal set; } = "";
      public string TragstufeAlt { get; internal set; }

      public string Modul { get; internal set; }
      public string IkStatischeVariante { get; internal set; }

      public string Modul_alt { get; internal set; }

      public double C_NRd { get; internal set; }

      public double C_ZEd { get; internal set; }

      public double C_ZDEd { get; internal set; }

      public double C_ZRd { get; internal set; }

      public double C_DRd { get; internal set; }

      public double C_VRd { get; internal set; }

      public double C_VyRd { get; internal set; }
      public double C_VZRd { get; internal set; }

      public double C_VDRd { get; internal set; }

      public double Kz { get; internal set; }

      public double Kd { get; internal set; }

      public double GewindeD { get; internal set; }

      public double IKHoehe { get; internal set; }

      public double IKElemLaenge { get; internal set; }

      public double IKBreite { get; internal set; }

      public double AbstandGewinde { get; internal set; }

      /// <summary>
      /// Leaves every string null except KurzbezeichnungAlt and every number at zero, for filling
      /// through the internal setters.
      /// </summary>
      public IsokorbDaten()
      {
      }

      /// <summary>
      /// The parameter order differs from the property order (cVRd before cVdRd, kd before kz,
      /// ikStatischeVariante near the end), so positional callers must follow this list; all 25
      /// properties are assigned, including a null kurzbezeichnungAlt over the empty default.
      /// </summary>
      public IsokorbDaten(string bestellbezeichnung,
         string bestellbezeichnungAlt,
         string kurzbezeichnung,
         string kurzbezeichnungAlt,
         string tragstufe,
         string tragstufeAlt,
         string modul,
         string modulAlt,
         double cDRd,
         double cNRd,
         double cVRd,
         double cVdRd,
         double cVyRd,
         double cVzRd,
         double cZEd,
         double kd,
         double kz,
         double cZDEd,
         double cZRd,
         double gewindeD,
         double ikHoehe,
         double ikElemLaenge,
         double ikBreite,
         string ikStatischeVariante,
         double abstandGewinde)
      {
         Bestellbezeichnung = bestellbezeichnung;
         BestellbezeichnungAlt = bestellbezeichnungAlt;
         Kurzbezeichnung = kurzbezeichnung;
         KurzbezeichnungAlt = kurzbezeichnungAlt;
         Modul = modul;
         Modul_alt = modulAlt;
         Tragstufe = tragstufe;
         TragstufeAlt = tragstufeAlt;
         C_DRd = cDRd;
         C_NRd = cNRd;
         C_VDRd = cVdRd;
         C_VRd = cVRd;
         C_VyRd = cVyRd;
         C_ZDEd = cZDEd;
         C_ZEd = cZEd;
         C_ZRd = cZRd;
         C_VZRd = cVzRd;
         Kd = kd;
         Kz = kz;
         GewindeD = gewindeD;
         IKBreite = ikBreite;
         IKElemLaenge = ikElemLaenge;
         IKHoehe = ikHoehe;
         IkStatischeVariante = ikStatischeVariante;
         AbstandGewinde = abstandGewinde;
      }



      /// <summary>
      /// This overload does not override object.Equals or GetHashCode, so hashed collections and
      /// object-typed comparisons still use reference identity; a null ikdat throws
      /// NullReferenceException on the first member access.
      /// </summary>
      public bool Equals(IsokorbDaten ikdat)
      {
         // Strings use ordinal, case-sensitive ==. Numbers match when they differ by less than
         // 1e-10, so 2.5 and 2.50000000005 are equal, while a NaN in any numeric member makes the
         // result false even against itself.
         return
            Bestellbezeichnung == ikdat.Bestellbezeichnung &&
            BestellbezeichnungAlt == ikdat.BestellbezeichnungAlt &&
            Kurzbezeichnung == ikdat.Kurzbezeichnung &&
            KurzbezeichnungAlt == ikdat.KurzbezeichnungAlt &&
            Tragstufe == ikdat.Tragstufe &&
            TragstufeAlt == ikdat.TragstufeAlt &&
            Modul == ikdat.Modul &&
            Modul_alt == ikdat.Modul_alt &&
            IkStatischeVariante == ikdat.IkStatischeVariante &&
            Math.Abs(C_NRd - ikdat.C_NRd) < 0.0000000001 &&
            Math.Abs(C_ZEd - ikdat.C_ZEd) < 0.0000000001 &&
            Math.Abs(C_ZDEd - ikdat.C_ZDEd) < 0.0000000001 &&
            Math.Abs(C_ZRd - ikdat.C_ZRd) < 0.0000000001 &&
            Math.Abs(C_DRd - ikdat.C_DRd) < 0.0000000001 &&
            Math.Abs(C_VRd - ikdat.C_VRd) < 0.0000000001 &&
            Math.Abs(C_VyRd - ikdat.C_VyRd) < 0.0000000001 &&
            Math.Abs(C_VZRd - ikdat.C_VZRd) < 0.0000000001 &&
            Math.Abs(C_VDRd - ikdat.C_VDRd) < 0.0000000001 &&
            Math.Abs(Kd - ikdat.Kd) < 0.0000000001 &&
            Math.Abs(Kz - ikdat.Kz) < 0.0000000001 &&
            Math.Abs(GewindeD - ikdat.GewindeD) < 0.0000000001 &&
            Math.Abs(IKBreite - ikdat.IKBreite) < 0.0000000001 &&
            Math.Abs(IKElemLaenge - ikdat.IKElemLaenge) < 0.0000000001 &&
            Math.Abs(AbstandGewinde - ikdat.AbstandGewinde) < 0.0000000001 &&
            Math.Abs(IKHoehe - ikdat.IKHoehe) < 0.0000000001;
      }



   }
}
