/*
 * Reads student records of a fixed 80-byte length from a binary file and prints them to the
 * console. A reader is used in this order: Oeffnen, then Lesen repeatedly until Eof turns true,
 * then Schliessen. Each Lesen call builds a fresh record object, which a caller hands to a writer
 * through its SchuelerProp setter before calling SchreibenZeile. LesenSchueler0 keeps each record
 * as one raw string, while LesenSchueler1 cuts it into fields by fixed widths. AusgebenP01 prints
 * records plainly, while AusgebenP02 and AusgebenP03 use a line counter to add a separator and
 * heading before every 18 records.
 */
using System;

using Ixverio.phpBuch.ModelKlassen;

namespace Ixverio.phpBuch.DaoKlassen
{
  // Programm- und Dienstklasse AusgebenP01 
  // Ausgabe: Ausgabe der Schülerdaten, datensatzweise getrennt durch Wagenvorschub,   keine Formatierung
  public class AusgebenP01
  {
    private Schueler0 schueler;

    public Schueler0 SchuelerProp
    {
      set {schueler=value;}
    }


    public void SchreibenZeile()
    {
      // The record string is printed unchanged, followed by a line feed; SchuelerProp must have
      // been set first, otherwise schueler is null.
      Console.Write("{0}\n",schueler.Schuelerdaten); 
    }
  }
  
  
  
  // Programm- und Dienstklasse AusgebenP02 
  // Ausgabe: Ausgabe der Schüler, datensatzweise getrennt durch Wagenvorschub,   keine Formatierung auf Bilschirm mit Seitensteuerung
  public class AusgebenP02
  {  
    // Konstanten
    private static readonly int   ZZG = 20;
    
    private static readonly string NEUESEITE = "__________________________________________________________\n\n";
    private static readonly string LEERZEILE = "\n";
    private static readonly string UEBER    = "     SCHÜLERDATEN\n";
    private static readonly string F_AB     = "{0}\n";
    
    // Variablendefinitionen
    private Schueler0 schueler;

    private int zz;  // Zeilenzaehler
    
    
    // Konstruktor der Dienstklasse AusgebenP02
    public AusgebenP02()
    {
      zz = ZZG;  // gerade noch nicht Seitenueberschreitung
    }
    
    public Schueler0 SchuelerProp
    {
      set {schueler=value;}
    }

    public void SchreibenZeile()
    {
      // Because zz starts at ZZG, the very first call prints a heading. After the heading zz is 2,
      // counting the heading and the blank line. Each record adds one, so after 18 records zz
      // reaches 20 and the next call starts a new page.
      if( zz >= ZZG)
      {
        Console.Write(NEUESEITE);
        Console.Write(UEBER);
        Console.Write(LEERZEILE);
        zz = 2;
      }

      Console.Write(F_AB,schueler.Schuelerdaten);
      zz++;
    }
  }
  
  
  
  
  
  
  
  
  
  // abstract Ausgabesteuerung
  public abstract class IAusgabesteuerung
  {
    //  Attribute (Definition aller Konstanten)
    public static readonly string NEUESEITE   = "__________________________________________________________\n\n";
    /// <summary>
    /// Shared with AusgebenP03 through inheritance; the class holds only constants.
    /// </summary>
    public static readonly string LEERZEILE   = "\n";
    
  }
  

  
  // Programm- und Dienstklasse AusgebenP03  
  // Ausgabe: Ausgabe der ausgewählten Schüler, datensatzweise getrennt durch Wagenvorschub,   keine Formatierung auf Bilschirm mit Seitensteuerung
 
  public class AusgebenP03 : IAusgabesteuerung
  {
    // Konstanten
    private static readonly int   ZZG = 20;   
    private static readonly string UEBER    = "      FAMILIENNAME          VORNAME        GEBURTSDATUM\n";
    private static readonly string F_AB     = "      {0}  {1}       {2}\n";
    
    /// <summary>
    /// Only records whose G field equals this character show their birth date.
    /// </summary>
    private static readonly char  VG = 'M';
    

    // Variablendefinitionen
    private Schueler1 schueler;

    private string  fn;
    private string  vn;
    private string  gd;

    private int 	     zz;  // Zeilenzaehler
    
    
    // Konstruktor der Dienstklasse AusgebenP03
    public AusgebenP03()
    {
      zz = ZZG;  // gerade noch nicht Seitenueberschreitung
    }
    
    public Schueler1 SchuelerProp
    {
      set {schueler=value;}
    }


    public void SchreibenZeile()
    {
      aufbereitenDaten();
      // Same paging as in AusgebenP02: a heading first, then 18 rows per page.
      if( zz >= ZZG)
      {
        Console.Write(NEUESEITE);
        Console.Write(UEBER);
        Console.Write(LEERZEILE);
        zz = 2;
      }

      Console.Write(F_AB,fn,vn,gd);
      zz++;
    }
    
    private void aufbereitenDaten()
    {
      fn = schueler.Fn;
      vn = schueler.Vn;
      if( schueler.G == VG)
      {
        gd = schueler.Gd;     
      }
      else
      {
        // For any other G value the date column is filled with as many spaces as the date has
        // characters (8 when filled by LesenSchueler1), so the columns stay aligned.
        gd = "".PadRight(schueler.Gd.Length);
      }

    }   
  }
  
  
  
  
  
  
  
  
  
  
  // Programm- und Dienstklasse LesenSchueler0
  public class LesenSchueler0
  {
    // Konstanten
    private static readonly int SATZLAENGE = 80;

	  // Attribute (Variablendeklarationen)
    private Schueler0 schueler;

    /// <summary>
    /// Set once when the end of the file is reached and never reset, so an instance reads through
    /// one file only once.
    /// </summary>
    private bool eof = false;

    private System.IO.FileStream   edatei;
    private System.IO.BinaryReader esatz;


    // get-/set-Methoden
    public Schueler0 SchuelerProp
    {
      get {return schueler;}
    }
    public bool Eof
    { 
      get { return eof; }
    }


    // Methoden der Dienstklasse
    public bool Oeffnen(string dateiname)
    {
      bool bOk = true;
      try
      {
        // FileMode.Open requires an existing file; a missing file raises FileNotFoundException, an
        // IOException, so it is reported here and false is returned.
        edatei  = new System.IO.FileStream(dateiname, System.IO.FileMode.Open);
        esatz   = new System.IO.BinaryReader(edatei);
      }
      catch( System.IO.IOException e)
      {
        Console.WriteLine("Fehler! Datei konnte nicht geöffnet werden."+e.Message);
        bOk = false;
      }
      return bOk;
    }
    
    
    public bool Lesen()
    {
    bool bOk = true;
    byte[] abSatz;
  
      try
      {
        schueler = new Schueler0();

        // At the end of the stream ReadBytes returns fewer than 80 bytes, and once nothing is left
        // it returns an empty array instead of throwing.
        abSatz = esatz.ReadBytes(SATZLAENGE);

        if( abSatz.Length > 0 )
        {

          // Array.Copy widens each byte to the char with the same numeric value, so each byte
          // becomes one character without any text decoding.
          char[] t = new char[abSatz.Length];
          Array.Copy(abSatz,t,abSatz.Length);
          string s = new string(t);

          schueler.Schuelerdaten = s;

        }
        else
          throw new System.IO.EndOfStreamException();

      }
      catch( System.IO.EndOfStreamException )
      {
        // At end of file Lesen still returns true and schueler holds an empty record, so callers
        // must test Eof rather than the return value.
        Console.WriteLine("EOF");
        eof = true;
      }
      catch( System.IO.IOException i)
      {
        Console.WriteLine("Fehler! Datensatz konnte nicht gelesen werden."+i.Message);
        // On a read error the record is dropped and false is returned, while Eof stays false.
        schueler = null;
        bOk = false;
      }
      return bOk;
    }
    
    
    
    public void Schliessen()
    {
      // Closing the BinaryReader also closes the FileStream it wraps.
      esatz.Close();
    }

  }
  
  
  
  
  
  
  
  
  // Programm- und Dienstklasse LesenSchueler1
  public class LesenSchueler1
  {
    // Konstanten
    private static readonly int SATZLAENGE = 80;
    /// <summary>
    /// Field widths in record order; they add up to 80, the full record length, so the last field
    /// ends exactly at the end of the record.
    /// </summary>
    private static readonly int[] FELDLAENGE  = { 20,10, 1, 8, 2, 3, 5, 4,12,15 };

	  // Attribute (Variablendeklarationen)
    private Schueler1 schueler;

    private bool eof = false;

    private System.IO.FileStream   edatei;
    private System.IO.BinaryReader esatz;


    // get-/set-Methoden
    public Schueler1 SchuelerProp
    {
      get {return schueler;}
    }
    public bool Eof
    { 
      get { return eof; }
    }

    // Methoden der Dienstklasse
    public bool Oeffnen(string dateiname)
    {
      bool bOk = true;
      try
      {
        edatei  = new System.IO.FileStream(dateiname, System.IO.FileMode.Open);
        esatz   = new System.IO.BinaryReader(edatei);
      }
      catch( System.IO.IOException e)
      {
        Console.WriteLine("Fehler! Datei konnte nicht geöffnet werden."+e.Message);
    	bOk = false;
      }
      return bOk;
    }
    
    
    public bool Lesen()
    {
    bool bOk = true;
    byte[] abSatz;
  
      try
      {
        schueler = new Schueler1();

        abSatz = esatz.ReadBytes(SATZLAENGE);

        if( abSatz.Length > 0 )
        {
          char[] t = new char[abSatz.Length];
          Array.Copy(abSatz,t,abSatz.Length);
          string s = new string(t);

          // The raw string is split into fields here instead of being stored whole.
          aufbereitenDatensatz(s);
        }
        else
          throw new System.IO.EndOfStreamException();

      }
      catch( System.IO.EndOfStreamException )
      {
        Console.WriteLine("EOF");
        eof = true;
      }
      catch( System.IO.IOException i)
      {
        Console.WriteLine("Fehler! Datensatz konnte nicht gelesen werden."+i.Message);
        schueler = null;
        bOk = false;
      }
      return bOk;
    }
    
    private void aufbereitenDatensatz( string datensatz)
    {
    // zeigeL is the running start offset. For example, Fn covers 0 to 19, Vn 20 to 29, the single
    // character G sits at 30, Gd covers 31 to 38, and so on up to Str at 65 to 79. Each Substring
    // needs its full width, so the string must hold all 80 characters.
    int	  zeigeL = 0;
	
      schueler.Fn  = datensatz.Substring( zeigeL, FELDLAENGE[0] );   zeigeL += FELDLAENGE[0];
      schueler.Vn  = datensatz.Substring( zeigeL, FELDLAENGE[1] );   zeigeL += FELDLAENGE[1];
      schueler.G   = datensatz[ zeigeL ];                            zeigeL += FELDLAENGE[2];
      schueler.Gd  = datensatz.Substring( zeigeL, FELDLAENGE[3] );   zeigeL += FELDLAENGE[3];
      schueler.Rel = datensatz.Substring( zeigeL, FELDLAENGE[4] );   zeigeL += FELDLAENGE[4];
      schueler.St  = datensatz.Substring( zeigeL, FELDLAENGE[5] );   zeigeL += FELDLAENGE[5];
      schueler.Kl  = datensatz.Substring( zeigeL, FELDLAENGE[6] );   zeigeL += FELDLAENGE[6];
      schueler.Plz = datensatz.Substring( zeigeL, FELDLAENGE[7] );   zeigeL += FELDLAENGE[7];
      schueler.Ort = datensatz.Substring( zeigeL, FELDLAENGE[8] );   zeigeL += FELDLAENGE[8];
      schueler.Str = datensatz.Substring( zeigeL, FELDLAENGE[9] );   
     

    }


    public void Schliessen()
    {
      esatz.Close();
    }
  }
}
