/*
 * Reads student records from a file and hands each successfully read record to an output object,
 * printing an error line for failed reads; Main runs this on a fixed file name.
 */
using System;
using LesenSchueler0=Ixverio.phpBuch.DaoKlassen.LesenSchueler0;
using AusgebenP02 =Ixverio.phpBuch.DaoKlassen.AusgebenP02;


namespace Ixverio.phpBuch.Programm2
{
	 public class PKap05_2_2
   {
	 public void Start(string datei)
   {
      LesenSchueler0 lese = new LesenSchueler0();

      AusgebenP02 ausgabe=new AusgebenP02();
      
      // If opening fails, it returns at once, skipping the close and the final pause.
      if(lese.Oeffnen(datei)==false) return;
      // Each read happens before the end check, so a read that sets Eof is never processed.
      for (bool ok=lese.Lesen();!lese.Eof;ok=lese.Lesen()) 
      {
        if( ok==true)
        {
    			ausgabe.SchuelerProp = lese.SchuelerProp;
	    		ausgabe.SchreibenZeile();
        }
        else
        {
           Console.WriteLine("Falsche Daten!");
        }
      }
      lese.Schliessen();      


      Console.ReadLine();
   }
   }
   
 
   public class Programm2
   {
      private static readonly string EINGABEDATEI = "schueler1.dat";
	public static void Main(string[] args)
	{
   PKap05_2_2 prog = new PKap05_2_2();
   prog.Start(EINGABEDATEI);
  }

 
    		
}
}
