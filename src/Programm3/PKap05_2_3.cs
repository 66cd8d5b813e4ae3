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
		LesenSchueler1 einSchueler_LS1 = new LesenSchueler1();
		AusgebenP03 einSchueler_AP03 = new AusgebenP03();
		// Alle Daten der Schueler zeilenweise lesen und ausgeben
		if (einSchueler_LS1.Oeffnen(datei) == false) return;
		bool gelesen = einSchueler_LS1.Lesen();
		while (!einSchueler_LS1.Eof) {
		    if (gelesen){ 
		        einSchueler_AP03.SchuelerProp = einSchueler_LS1.SchuelerProp;
		        einSchueler_AP03.SchreibenZeile();
		    }
		    else   {
			    Console.WriteLine("Falsche Daten!");
		    }
		    gelesen = einSchueler_LS1.Lesen();
		}
		einSchueler_LS1.Schliessen();
		Console.ReadLine();
	    }  // Start
      #endregion Methoden
   }  // PKap05_2_3	
}
