using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml.Spreadsheet;
using Ixlavio.Common.Lokalisierung;
using Ixlavio.Common.OpenXmlTools;

namespace Ixlavio.Calculation.Isokorb.KST.AnschlussDaten
{
    /// <summary>
    /// Reads product rows from the workbook embedded in this assembly, with names for one country.
    /// </summary>
    public static class Produktverwaltung
    {
        public static List<IsokorbDaten> ProduktdatenEinlesen(LandesCode landesCode)
        {
            // The first manifest resource name of the executing assembly is taken as the workbook,
            // so the workbook must be listed first.
            var xmlTools = new XmlTools(Assembly.GetExecutingAssembly().GetManifestResourceNames()[0], typeof(AnschlussDaten));
            xmlTools.SetBlattData("Produktdaten");
            // Must run before the titles are read, because the header row position comes from
            // here.
            var kopfzeilenIndex = GetKopfzeilenIndex(xmlTools);
            // Called to fill xmlTools.HeaderIds, which ErstelleProdukte walks for every row.
            GetSpaltenTitel(kopfzeilenIndex, xmlTools);

            return ErstelleProdukte(xmlTools, kopfzeilenIndex, landesCode);
        }

        /// <summary>
        ///     Erstellt die IK Produktdaten anhand der in der Excelmappe definierten Spaltenwerte.
        ///     </summary>
        private static List<IsokorbDaten> ErstelleProdukte(XmlTools xmlTools, int kopfzeilenIndex, LandesCode landesCode)
        {
            // Liste der Isokorb Daten welche im Ergebnis geliefert wird
            List<IsokorbDaten> ergebnisDaten = new List<IsokorbDaten>();
            foreach (Row row in xmlTools.BlattData.Elements<Row>())
            {
                // RowIndex is 1-based and kopfzeilenIndex is 0-based, so only rows below the
                // header qualify. For example, a header in row 3 gives index 2, and row 4 yields 3
                // > 2.
                if (row.RowIndex - 1 > kopfzeilenIndex)
                {
                    // A fresh object per row; columns whose cell is missing keep their default.
                    IsokorbDaten ikDaten = new IsokorbDaten();
                    // einrichten des Traversierens anhand der Anzahl Spaltentitel
                    foreach (KeyValuePair<string, int> spalte in xmlTools.HeaderIds)
                    {
                        // Leere Zellen fehlen in der Zeile, daher wird die Zelle über die Spalte ihres Zellbezugs gesucht
                        Cell zelle = row.Elements<Cell>().FirstOrDefault(c => GetSpaltenIndex(c.CellReference) == spalte.Value);
                        // Hier wird ermittelt ob der Tabelleneintrag aus einer geteilten Zeichenkette stammt (numerierte Elemente in
                        // `sharedString.xml Tabelle) oder ein String ist. Diese Unterscheidung war notwendig um den Tabelleneintrag abrufen zu können.
                        if (zelle?.DataType != null && zelle.DataType == CellValues.SharedString)
                        {
                            // wird hier trotz dessen `TryParse` verwendet wird um die eindeutigkeit der ID für den Aufruf des Wertes zu setzen
                            int.TryParse(zelle.InnerText, out var cellValue);
                            // hier die eigentliche Tabelleneintrag bestimmt wird
                            string tabelleneintrag = xmlTools
                                .StringTabelle
                                .Elements<SharedStringItem>()
                                .ElementAt(cellValue).InnerText;
                            // The cell held an index into the string table; a text that is not an
                            // integer parses as 0, and an index beyond the table throws.
                            ikDaten = FügeEigenschaftAusExcelHinzu(spalte.Key, tabelleneintrag, landesCode, ikDaten);
                        }
                        else if (zelle?.CellValue != null)
                        {
                            // Numeric and inline values are taken as their raw stored text.
                            string tabelleneintrag = zelle.CellValue.InnerText;
                            ikDaten = FügeEigenschaftAusExcelHinzu(spalte.Key, tabelleneintrag, landesCode, ikDaten);
                        }
                    }
                    // Fügt den Inhalt aller IsokorbDatenzeilen in die Ergebnisliste
                    ergebnisDaten.Add(ikDaten);
                }
            }
            // Every row below the header yields an entry, even one whose cells are all empty.
            return ergebnisDaten;
        }

        /// <summary>
        ///     Ergänzt die Produktliste um die jeweiligen IsokorbDaten, je nachdem welcher Landesrelevanten Spaltentitel angefordert
        ///     ist
        ///     </summary>
        private static IsokorbDaten FügeEigenschaftAusExcelHinzu(string spaltentitel, string tabelleneintrag, LandesCode landesCode,
            IsokorbDaten ikDaten)
        {
            // Setzt die aktuellen Bestellbezeichnungen
            if (spaltentitel == landesCode.ToString().ToUpper() + " Bestellbezeichnung")
            {
                // The current name needs the exact title, e.g. "DE Bestellbezeichnung", so
                // old-name titles never match here.
                ikDaten.Bestellbezeichnung = tabelleneintrag;
            }
            else if (spaltentitel.Contains(landesCode.ToString().ToUpper()) && spaltentitel.Contains("Alte Bestellbezeichnung"))
            {
                // These checks use Contains, so the country prefix may stand anywhere in the
                // title.
                ikDaten.BestellbezeichnungAlt = tabelleneintrag;
            }
            // Setzt die aktuelle Kurzbezeichnung
            else if (spaltentitel.Contains(landesCode.ToString().ToUpper()) && spaltentitel.Contains("Kurzbezeichnung") && !spaltentitel.Contains("Alte Kurzbezeichnung"))
            {
                // In the else-if chain only the first matching branch sets a value; the "Alte"
                // exclusions keep old-name columns out of the current-name branches.
                ikDaten.Kurzbezeichnung = tabelleneintrag;
            }
            // Setzt die alte Kurzbezeichnung
            else if (spaltentitel.Contains(landesCode.ToString().ToUpper()) && spaltentitel.Contains("Alte Kurzbezeichnung"))
            {
                ikDaten.KurzbezeichnungAlt = tabelleneintrag;
            }
            // Setzt die aktuelle Tragstufe
            else if (spaltentitel.Contains(landesCode.ToString().ToUpper()) && spaltentitel.Contains("Tragstufe") && !spaltentitel.Contains("Alte Tragstufe"))
            {
                ikDaten.Tragstufe = tabelleneintrag;
            }
            // Setzt die alte Tragstufe
            else if (spaltentitel.Contains(landesCode.ToString().ToUpper()) && spaltentitel.Contains("Alte Tragstufe"))
            {
                ikDaten.TragstufeAlt = tabelleneintrag;
            }
            // Setzt die aktuelle Modulbezeichnung
            else if (spaltentitel.Contains(landesCode.ToString().ToUpper()) && spaltentitel.Contains("Modulbezeichnung") && !spaltentitel.Contains("Alte Modulbezeichnung"))
            {
                ikDaten.Modul = tabelleneintrag;
            }
            // Setzt die alte Modulbezeichnung
            else if (spaltentitel.Contains(landesCode.ToString().ToUpper()) && spaltentitel.Contains("Modulbezeichnung"))
            {
                // Reached only for titles containing "Alte Modulbezeichnung", because the branch
                // above takes all other "Modulbezeichnung" titles.
                ikDaten.Modul_alt = tabelleneintrag;
            }

            // Setzt den Bemessungswert des Druckstabes N,Rd je Gleitschichtstück
            if (spaltentitel == "C_N,Rd Normalkraft je GS" && tabelleneintrag != "NP")
            {
                // This is a separate chain, so a title is also checked here after the name
                // branches. "NP" leaves the property at 0. A decimal comma becomes a point before
                // invariant parsing, e.g. "116,8" gives 116.8.
                ikDaten.C_NRd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den Bemessungswert des Zugstabes N,Rd je Gleitschichtstück
            else if (spaltentitel == "C_Z,Ed Normalkraft je GS" && tabelleneintrag != "NP")
            {
                ikDaten.C_ZEd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den maximalen Bemessungswert des Zugstabes N,Ed,max je Gleitschichtstück
            else if (spaltentitel == "C_ZD,ED Normalkraft je GS" && tabelleneintrag != "NP")
            {
                ikDaten.C_ZDEd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den Bemessungswert der Zugkraft Z,Rd je Gleitschichtstück
            else if (spaltentitel == "C_Z,Rd" && tabelleneintrag != "NP")
            {
                ikDaten.C_ZRd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den maximalen Bemessungswert des Druckstabes N,Ed,max je Gleitschichtstück
            else if (spaltentitel == "C_D,Rd Normalkraft je GS" && tabelleneintrag != "NP")
            {
                ikDaten.C_DRd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den Bemessungswert der Querkraft V,Rd je Gleitschichtmodul
            else if (spaltentitel == "C_V,Rd Querkraft je KSTQ-Modul" && tabelleneintrag != "NP")
            {
                ikDaten.C_VRd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den Bemessungswert der Querkraft V,y,Rd je Gleitschichtmodul
            else if (spaltentitel == "C_V,y,Rd Querkraft je KSTQ-Modul" && tabelleneintrag != "NP")
            {
                ikDaten.C_VyRd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den Bemessungswert der Querkraft V,Z,Rd je Gleitschichtmodul
            else if (spaltentitel == "C_VZ,Rd Querkraft je KSTQ-Modul" && tabelleneintrag != "NP")
            {
                ikDaten.C_VZRd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den Bemessungswert der Querkraft V,D,Rd je Gleitschichtmodul
            else if (spaltentitel == "C_VD,Rd Querkraft je KSTQ-Modul" && tabelleneintrag != "NP")
            {
                ikDaten.C_VDRd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt die Federsteifigkeit Zug kZ
            else if (spaltentitel == "kz Federsteifigkeit Zug" && tabelleneintrag != "NP")
            {
                ikDaten.Kz = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt die Federsteifigkeit Druck kD
            else if (spaltentitel == "kd Federsteifigkeit Druck" && tabelleneintrag != "NP")
            {
                ikDaten.Kd = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt die IK Höhe
            else if (spaltentitel == "IK_HOEHE")
            {
                // The dimension columns have no "NP" check; a non-numeric entry throws
                // FormatException.
                ikDaten.IKHoehe = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt die IK Elementlänge
            else if (spaltentitel == "IK_ELEMENTLAENGE")
            {
                ikDaten.IKElemLaenge = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt den IK Gewindedurchmesser
            else if (spaltentitel == "IK_DURCHMESSER_GEWINDE")
            {
                ikDaten.GewindeD = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt die IK Breite
            else if (spaltentitel == "IK_DAEMMSTANDARD")
            {
                ikDaten.IKBreite = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            // Setzt die IK Gewindeabstand
            else if (spaltentitel == "IK_ABSTAND_GEWINDE")
            {
                ikDaten.AbstandGewinde = Convert.ToDouble(tabelleneintrag.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            else if (spaltentitel == "IK_STATISCHE_VARIANTE")
            {
                // Kept as text, with no conversion.
                ikDaten.IkStatischeVariante = tabelleneintrag;
            }

            return ikDaten;
        }

        /// <summary>
        ///     Ruft alle Spaltentitel aus der Zeile mit dem Index des Parameters
        ///     `kopfzeilenIndex` ab.
        ///     </summary>
        private static List<string> GetSpaltenTitel(int kopfzeilenIndex, XmlTools xmlTools)
        {
            List<string> spaltentitel = new List<string>();
            // ElementAt counts stored rows, not RowIndex, so it hits the header only when no row
            // above it is left out of the sheet data. A header index of -1 throws here.
            foreach (Cell zelle in xmlTools.BlattData.Elements<Row>().ElementAt(kopfzeilenIndex))
            {
                // Every header cell is read as a shared string index; a text that is not an
                // integer parses as 0.
                int.TryParse(zelle.CellValue.InnerText, out int cellValue);

                // HeaderIds maps each title to its column; a repeated title keeps the last column.
                spaltentitel.Add(xmlTools.StringTabelle
                    .Elements<SharedStringItem>()
                    .ElementAt(cellValue).InnerText);

                // Spalte aus dem Zellbezug, da leere Zellen in der Zeile fehlen
                xmlTools.HeaderIds[
                    xmlTools.StringTabelle.Elements<SharedStringItem>().ElementAt(cellValue).InnerText] =
                    GetSpaltenIndex(zelle.CellReference);
            }
            return spaltentitel;
        }

        /// <summary>
        /// Returns the 0-based row number of the first row with a "PIM_SONDER" cell, or -1 when
        /// there is none.
        /// </summary>
        private static int GetKopfzeilenIndex(XmlTools xmlTools)
        {
            // Dient dem finden der Kopfzeile und,
            // wenn gefunden,
            // der Definition der zu lesenden Spalten
            // bzw. der Produkte ab der Folgezeile
            int result = 0;
            foreach (Row row in xmlTools.BlattData.Elements<Row>())
            {
                foreach (Cell cell in row.Elements<Cell>())
                {
                    // Every cell text is used as a shared string index; non-integers parse as 0,
                    // and an index beyond the table throws.
                    int.TryParse(cell.InnerText, out int cellIndex);
                    // SharedString Tabelle, welche die Excel-Einträge beinhaltet
                    if (xmlTools.StringTabelle.Elements<SharedStringItem>().ElementAt(cellIndex).InnerText == "PIM_SONDER")
                    {
                        // RowIndex is 1-based, so a match always makes result positive.
                        result = int.Parse(row.RowIndex);
                        break;
                    }
                }

                // The inner break only leaves the cell loop; this one ends the row search.
                if (result > 0)
                {
                    break;
                }
            }

            // Converts to 0-based, e.g. row 3 gives 2.
            result -= 1;
            return result;
        }

        /// <summary>
        ///     Ermittelt aus dem Zellbezug (z. B. `AB4`) den Index der Spalte, beginnend mit 0 für Spalte A.
        ///     </summary>
        private static int GetSpaltenIndex(string zellbezug)
        {
            // Only the leading letters count, so the row number is ignored. For "AB4", A gives 1,
            // then B gives 1*26+2 = 28, and the result is 27.
            int spalte = 0;
            foreach (char zeichen in zellbezug.TakeWhile(char.IsLetter))
            {
                // Assumes upper-case letters, as cell references use them.
                spalte = spalte * 26 + zeichen - 'A' + 1;
            }
            return spalte - 1;
        }
    }
}
