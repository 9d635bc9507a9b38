/*
 * Holds one record of connection data as a plain mutable object with no logic: every property is
 * an auto-property grouped under the category "AnschlussDaten", with a Description whose leading
 * number, 0 to 44, follows declaration order. The System.ComponentModel attributes are metadata
 * that property browsers and other reflection-based tools can read. The attributes do not affect
 * stored values. Nothing here validates or converts input, so every consistency rule between the
 * fields is left to whichever code fills and reads the object.
 */
using System.ComponentModel;

namespace Ixlavio.Calculation.Isokorb.KST.AnschlussDaten
{
    /// <summary>
    /// With no constructor, a new instance has null strings, zero for the int and double properties
    /// and false for every bool until a caller assigns them.
    /// </summary>
    public class AnschlussDaten
    {
        /// <summary>
        /// The number at the start of each Description mirrors the property's position, so adding,
        /// removing or reordering properties means renumbering the following descriptions by hand
        /// to keep them in sequence.
        /// </summary>
        [Category("AnschlussDaten"), Description("0 Ist der Anschluss nutzbar?")]
        public bool Active { get; set; }
        [Category("AnschlussDaten"), Description("1 Code für den Anschluss.")]
        public string DisplayCode { get; set; }
        [Category("AnschlussDaten"), Description("2 Name in der Zulassung bzw. im IPU-Dokument")]
        public string ZertName { get; set; }
        [Category("AnschlussDaten"), Description("3 Nachweis gemäß Anlage der Zulassung (Z Q)")]
        public string AppAnlage { get; set; }        
        /// <summary>
        /// KstZn and KstQn are plain ints with no range check, so zero or negative counts are
        /// stored as given.
        /// </summary>
        [Category("AnschlussDaten"), Description("4 Anzahl der KST-Z")]
        public int KstZn { get; set; }
        [Category("AnschlussDaten"), Description("5 Anzahl der KST-Q")]
        public int KstQn { get; set; }
        /// <summary>
        /// My0, Mz0, Qz0 and Qy0 are independent flags, one per action named in their descriptions;
        /// nothing here derives them from load values.
        /// </summary>
        [Category("AnschlussDaten"), Description("6 Ist das einwirkende Moment in y Richtung 0?")]
        public bool My0 { get; set; }
        [Category("AnschlussDaten"), Description("7 Ist das einwirkende Moment in z Richtung 0?")]
        public bool Mz0 { get; set; }
        [Category("AnschlussDaten"), Description("8 Ist die einwirkende Querkraft 0?")]
        public bool Qz0 { get; set; }
        [Category("AnschlussDaten"), Description("9 Ist die einwirkende Querkraft 0?")]
        public bool Qy0 { get; set; }
        [Category("AnschlussDaten"), Description("10 für Anschluss mit negativem M zu bevorzugen?")]
        public bool Mneg { get; set; }
        /// <summary>
        /// The string in h_ is stored as given; this class gives its code no meaning.
        /// </summary>
        [Category("AnschlussDaten"), Description("11 Code zur Berechnung des Hebelarms bei asym. Anschlüssen")]
        public string h_ { get; set; }
        /// <summary>
        /// isI, isU, isR and isO are typed int rather than bool, so any integer is kept as given,
        /// and this class assigns no meaning to particular values.
        /// </summary>
        [Category("AnschlussDaten"), Description("12 Anschluss mit I-Träger möglich?")]
        public int isI { get; set; }
        [Category("AnschlussDaten"), Description("13 Anschluss mit U-Träger möglich?")]
        public int isU { get; set; }
        [Category("AnschlussDaten"), Description("14 Anschluss mit R-Rohr möglich?")]
        public int isR { get; set; }
        [Category("AnschlussDaten"), Description("15 Anschluss mit O-Rohr möglich?")]
        public int isO { get; set; }
        [Category("AnschlussDaten"), Description("16 Ist Anschluss möglich, wenn nur ein Modul zw. die Flansche passt?")]
        public bool isMin1 { get; set; }
        [Category("AnschlussDaten"), Description("17 Besteht der Anschluss nur aus KST-Q?")]
        public bool isQonly { get; set; }
        /// <summary>
        /// The five position flags isOA through isUA are not linked to the Mod0 to Mod12 codes
        /// below, so keeping them consistent is up to the caller.
        /// </summary>
        [Category("AnschlussDaten"), Description("18 Gibt es Modul/e Oben-Außen?")]
        public bool isOA { get; set; }
        [Category("AnschlussDaten"), Description("19 Gibt es Modul/e  Oben-Innen?")]
        public bool isOI { get; set; }
        [Category("AnschlussDaten"), Description("20 Gibt es Modul/e Mitte??")]
        public bool IsMM { get; set; }
        [Category("AnschlussDaten"), Description("21 Gibt es Modul/e Unten-Innen?")]
        public bool isUI { get; set; }
        [Category("AnschlussDaten"), Description("22 Gibt es Modul/e Unten-Außen?")]
        public bool isUA { get; set; }
        /// <summary>
        /// Mod0 to Mod12 are thirteen separate string properties rather than an array, so code that
        /// walks the module positions has to name each one. Although the description lists "0", "Z"
        /// and "Q" as codes, the setter accepts any string, including null.
        /// </summary>
        [Category("AnschlussDaten"), Description("23 Code zur Lage Modul 0, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod0 { get; set; }
        [Category("AnschlussDaten"), Description("24 Code zur Lage Modul 1, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod1 { get; set; }
        [Category("AnschlussDaten"), Description("25 Code zur Lage Modul 2, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod2 { get; set; }
        [Category("AnschlussDaten"), Description("26 Code zur Lage Modul 3, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod3 { get; set; }
        [Category("AnschlussDaten"), Description("27 Code zur Lage Modul 4, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod4 { get; set; }
        [Category("AnschlussDaten"), Description("28 Code zur Lage Modul 5, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod5 { get; set; }
        [Category("AnschlussDaten"), Description("29 Code zur Lage Modul 6, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod6 { get; set; }
        [Category("AnschlussDaten"), Description("30 Code zur Lage Modul 7, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod7 { get; set; }
        [Category("AnschlussDaten"), Description("31 Code zur Lage Modul 8, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod8 { get; set; }
        [Category("AnschlussDaten"), Description("32 Code zur Lage Modul 9, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod9 { get; set; }
        [Category("AnschlussDaten"), Description("33 Code zur Lage Modul 10, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod10 { get; set; }
        [Category("AnschlussDaten"), Description("34 Code zur Lage Modul 11, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod11 { get; set; }
        [Category("AnschlussDaten"), Description("35 Code zur Lage Modul 12, 0-keine, Z-KSTZ, Q-KSTQ")]
        public string Mod12 { get; set; }
        [Category("AnschlussDaten"), Description("36 Anschluss gemäß Vorschrift")]
        public string ZertDoc { get; set; }
        /// <summary>
        /// HoeheZ and HoeheQ are doubles with no unit conversion or sign check; a default instance
        /// reports 0 for both.
        /// </summary>
        [Category("AnschlussDaten"), Description("37 Höhe des Moduls Z")]
        public double HoeheZ { get; set; }
        [Category("AnschlussDaten"), Description("38 Höhe des Moduls Q")]
        public double HoeheQ { get; set; }
        /// <summary>
        /// normAllg and the country flags that follow are separate bools, and none of them is tied
        /// to Active or to each other in this class.
        /// </summary>
        [Category("AnschlussDaten"), Description("39 Ist der Anschluss nutzbar;")]
        public bool normAllg { get; set; }
        [Category("AnschlussDaten"), Description(" 40 Ist der Anschluss nutzbar in DE, wenn nutzbar: true")]
        public bool normDe { get; set; }
        [Category("AnschlussDaten"), Description("41 Ist der Anschluss nutzbar in USA, wenn nutzbar: true")]
        public bool normUsa { get; set; }
        [Category("AnschlussDaten"), Description("42 Ist der Anschluss nutzbar in Canada, wenn nutzbar: true")]
        public bool normCan { get; set; }
        [Category("AnschlussDaten"), Description("43 Ist der Anschluss nutzbar in UK, wenn nutzbar: true")]
        public bool normUK { get; set; }
        [Category("AnschlussDaten"), Description("44 Ist der Anschluss nutzbar in Fr, wenn nutzbar: true")]
        public bool normFr { get; set; }
    }
}
