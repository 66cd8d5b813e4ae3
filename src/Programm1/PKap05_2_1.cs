using System;

using Ixverio.phpBuch.ModelKlassen;
using Ixverio.phpBuch.DaoKlassen;

namespace Ixverio.phpBuch.Programm1 {
    /// <summary>
    /// Klasse foer die Einlesung einer Datei mit Schueler-Daten bzw. Steuerung.
    /// </summary>
    public class PKap05_2_1 {
        /// <summary>
        /// Einlesung einer Datei mit Schueler-Daten bzw. Steuerung.
        /// </summary>
        /// <param name="datei">Name der Datei mit Schueler-Daten.</param>
        public void Start(string datei) {
            LesenSchueler0 lesenKlasse = new LesenSchueler0();
            AusgebenP01 ausgebenKlasse = new AusgebenP01();
            bool responsLesen = lesenKlasse.Oeffnen(datei);
            // If opening fails, nothing is read and Schliessen is never reached.
            if (responsLesen == false) return;
            // Dateiinhalt lesen
            responsLesen = lesenKlasse.Lesen();
            // Read-ahead: Eof is tested after each Lesen; a record that fails only prints a
            // message and reading continues.
            while (!lesenKlasse.Eof) {
                if (responsLesen == true) {
                    ausgebenKlasse.SchuelerProp = lesenKlasse.SchuelerProp;
                    ausgebenKlasse.SchreibenZeile();
                } else {
                    Console.WriteLine("Falsche Daten!");
                }
                // Dateiinhalt lesen
                responsLesen = lesenKlasse.Lesen();
            }
            lesenKlasse.Schliessen();
            // Waits for Enter so the console output stays visible.
            Console.ReadLine();
        }
    }
}
