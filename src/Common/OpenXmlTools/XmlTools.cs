using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Ixlavio.Common.OpenXmlTools
{
    /// <summary>
    ///     Liest eine als Ressource in eine Assembly eingebettete Excelmappe.
    ///     </summary>
    public class XmlTools
    {
        /// <summary>
        /// Kept for the lifetime of this instance; sheets are resolved from it on demand.
        /// </summary>
        private readonly WorkbookPart mappe;

        /// <summary>
        ///     Zeilen des mit `SetBlattData` gewählten Tabellenblatts.
        ///     </summary>
        public SheetData BlattData { get; private set; }

        /// <summary>
        ///     Tabelle der geteilten Zeichenketten der Excelmappe.
        ///     </summary>
        public SharedStringTable StringTabelle { get; }

        /// <summary>
        ///     Spaltentitel mit ihrer Position in der Kopfzeile.
        ///     </summary>
        public Dictionary<string, int> HeaderIds { get; } = new Dictionary<string, int>();

        /// <summary>
        ///     Öffnet die Ressource `ressourcenName` der Assembly von `typ` schreibgeschützt als Excelmappe.
        ///     </summary>
        public XmlTools(string ressourcenName, Type typ)
        {
            // Opened read-only; the resource must exist in the assembly of typ, or there is no
            // stream to open.
            var dokument = SpreadsheetDocument.Open(typ.Assembly.GetManifestResourceStream(ressourcenName), false);
            mappe = dokument.WorkbookPart;
            // The workbook must contain a shared string table, because text cells are stored as
            // indices into it.
            StringTabelle = mappe.SharedStringTablePart.SharedStringTable;
        }

        /// <summary>
        ///     Wählt das Tabellenblatt mit dem Namen `blattName`.
        ///     </summary>
        public void SetBlattData(string blattName)
        {
            // First throws InvalidOperationException when no sheet has exactly this name.
            Sheet blatt = mappe.Workbook.Descendants<Sheet>().First(s => s.Name == blattName);
            // The sheet entry only holds a relationship id; the worksheet part is looked up
            // through it.
            BlattData = ((WorksheetPart)mappe.GetPartById(blatt.Id)).Worksheet.GetFirstChild<SheetData>();
        }
    }
}
