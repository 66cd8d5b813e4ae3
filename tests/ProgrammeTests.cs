/*
 * Runs three console programs on files of fixed-width 80-character records and checks the exact
 * text they print. Satz builds one record, and AusfuehrenMitDatei writes the records to a
 * temporary file that is deleted after the run. Ausfuehren swaps Console output for a StringWriter
 * and Console input for an empty reader, calls Start with the path, and returns the captured
 * output. A nonexistent path checks the error message.
 */
using System;
using System.IO;
using System.Linq;
using Ixverio.phpBuch.Programm1;
using Ixverio.phpBuch.Programm2;
using Ixverio.phpBuch.Programm3;
using Xunit;

namespace Ixverio.phpBuch.Tests
{
    // Console ist geteilt: alle Tests in einer Klasse, damit sie nacheinander laufen.
    public class ProgrammeTests
    {
        private const string FEHLER = "Fehler! Datei konnte nicht geöffnet werden.";

        // Ein Satz von 80 Zeichen: Felder 20, 10, 1, 8, dann Religion bis Strasse (41).
        private static string Satz(string fn, string vn, char g, string gd)
        {
            // 20 + 10 + 1 + 8 + 41 makes 80 only when gd has exactly 8 characters and the names
            // fit, because PadRight pads but never cuts longer names.
            return fn.PadRight(20) + vn.PadRight(10) + g + gd + "evD  10a  6000Frankfurt   Hauptstr. 1    ";
        }

        private static string Ausfuehren(Action<string> start, string datei)
        {
            StringWriter aus = new StringWriter();
            Console.SetOut(aus);
            // Empty input means any read returns end of input at once instead of blocking the
            // test.
            Console.SetIn(new StringReader(""));
            start(datei);
            return aus.ToString();
        }

        private static string AusfuehrenMitDatei(Action<string> start, params string[] saetze)
        {
            string datei = Path.GetTempFileName();
            try
            {
                // Records are joined with no line breaks, so each program has to split the stream
                // by record length.
                File.WriteAllText(datei, string.Concat(saetze));
                return Ausfuehren(start, datei);
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public void Programm1_GibtJedenSatzUnveraendertAufEinerZeileAus()
        {
            string[] saetze = { Satz("Mueller", "Hans", 'M', "19900312"), Satz("Schmidt", "Anna", 'W', "19910527") };

            string aus = AusfuehrenMitDatei(d => new PKap05_2_1().Start(d), saetze);

            // Each record is followed by a bare "\n", while only the closing EOF line ends with
            // Environment.NewLine.
            Assert.Equal(saetze[0] + "\n" + saetze[1] + "\nEOF" + Environment.NewLine, aus);
        }

        [Fact]
        public void Programm2_SetztUeberschriftVorJede18Saetze()
        {
            // Nineteen records means record 19 must bring the second heading after the first 18.
            string[] saetze = Enumerable.Range(1, 19).Select(i => Satz("Schueler" + i, "Vorname", 'M', "19900101")).ToArray();

            string[] zeilen = AusfuehrenMitDatei(d => new PKap05_2_2().Start(d), saetze).Split('\n');

            int[] ueber = Enumerable.Range(0, zeilen.Length).Where(i => zeilen[i].Trim() == "SCHÜLERDATEN").ToArray();
            // Array.IndexOf needs an exact line match, so -1 means a record was not printed
            // unchanged on a line of its own.
            int[] satz = saetze.Select(s => Array.IndexOf(zeilen, s)).ToArray();
            Assert.DoesNotContain(-1, satz);
            Assert.Equal(2, ueber.Length);
            Assert.True(ueber[0] < satz[0]);
            Assert.True(satz[17] < ueber[1] && ueber[1] < satz[18]);
        }

        [Fact]
        public void Programm3_ZeigtNamenUndNurBeiMDasGeburtsdatum()
        {
            string aus = AusfuehrenMitDatei(d => new PKap05_2_3().Start(d),
                Satz("Mueller", "Hans", 'M', "19900312"), Satz("Schmidt", "Anna", 'W', "19910527"));

            Assert.Contains("\n      Mueller               Hans             19900312\n", aus);
            // For 'W' the date column is printed as blanks of the same width.
            Assert.Contains("\n      Schmidt               Anna                     \n", aus);
            Assert.DoesNotContain("19910527", aus);
        }

        [Fact]
        public void FehlendeDatei_MeldetFehlerUndGibtKeinenSatzAus()
        {
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");

            foreach (Action<string> start in new Action<string>[] { d => new PKap05_2_1().Start(d), d => new PKap05_2_3().Start(d) })
            {
                string aus = Ausfuehren(start, datei);
                Assert.StartsWith(FEHLER, aus);
                Assert.DoesNotContain("EOF", aus);
                // Removing empty entries leaves exactly one line, the error message.
                Assert.Single(aus.Split('\n', StringSplitOptions.RemoveEmptyEntries));
            }
        }
    }
}
