/*
 * Reads the student file record by record with LesenSchueler1 and prints each successful read
 * through AusgebenP03, or an error line for records that fail; it returns early if the file cannot
 * be opened.
 */
using Ixverio.phpBuch.DaoKlassen;
#region Using-Direktiven
using System;
#endregion Using-Direktiven
namespace Ixverio.phpBuch.Programm3
{
    public class PKap05_2_3  {
      #region Methoden
        /*****************************************************************
        * @Start:      Einstiegsmethode                                  *
        *****************************************************************/
        public void Start(string datei)   {
		LesenSchueler1 lesenKlasse = new LesenSchueler1();
		AusgebenP03 ausgebenKlasse = new AusgebenP03();
		// Alle Daten der Schueler zeilenweise lesen und ausgeben
		if (lesenKlasse.Oeffnen(datei) == false) return;
		// Reads once before the loop so that Eof is already set when the loop condition is first
		// checked.
		bool gelesen = lesenKlasse.Lesen();
		while (!lesenKlasse.Eof) {
		    if (gelesen){ 
		        // The record is handed over before SchreibenZeile, which prints it.
		        ausgebenKlasse.SchuelerProp = lesenKlasse.SchuelerProp;
		        ausgebenKlasse.SchreibenZeile();
		    }
		    else   {
			    Console.WriteLine("Falsche Daten!");
		    }
		    gelesen = lesenKlasse.Lesen();
		}
		lesenKlasse.Schliessen();
		Console.ReadLine();
	    }  // Start
      #endregion Methoden
   }  // PKap05_2_3	
}
