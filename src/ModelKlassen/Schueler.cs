/*
 * Two plain data holders for pupil records: Schueler0 keeps one free-form string, and Schueler1
 * keeps ten separate fields behind unvalidated get/set properties. Each overrides ToString to
 * build labelled display text.
 */
using System;
namespace Ixverio.phpBuch.ModelKlassen {
   //**** Modell Schülerdaten 0
   public class Schueler0 {
     private string schuelerdaten;
     //================
     public string Schuelerdaten {
        get {return schuelerdaten;}
        set {schuelerdaten=value;}
     }
     //================
     public override string ToString() {
        // A null schuelerdaten concatenates as empty, so the result is just the label.
        return "Schülerdaten = "+schuelerdaten;
     }
   } // Class Schueler0
   //**** Modell Schülerdaten 1
   public class Schueler1 {
     private string fn; private string vn; private char g;
     private string gd; private string rel;
     private string st;
     private string kl; //Klasse
     private string plz; private string ort;
     private string str; // Straße
     //----------------
     public string Fn { get {return fn;} set {fn=value;} }
     public string Vn { get {return vn;} set {vn=value;} }
     /// <summary>
     /// If never set, g keeps the default char '\0', which ToString then prints as an invisible
     /// character.
     /// </summary>
     public char G { get {return g;} set {g=value;} }
     public string Gd {get {return gd;} set {gd=value;} }
     public string Rel    {get {return rel;} set {rel=value;} }
     public string St { get {return st;} set {st=value;} }
     public string Kl { get {return kl;} set {kl=value;} }
     public string Plz { get {return plz;} set {plz=value;} }
     public string Ort { get {return ort;} set {ort=value;} }
     public string Str { get {return str;} set {str=value;} }
     //--------------
     public override string ToString() {
        string CRLF = Environment.NewLine;
        // Only fn, vn, g, gd and kl are printed, while rel, st, plz, ort and str are left out;
        // every line, the last included, ends with the platform newline.
        return "Name = "+fn+" "+vn+CRLF+
               "     Geschlecht = "+g+CRLF+
               "     Geburtsdatum = "+gd+CRLF+
               "     Klasse = "+kl+CRLF;
     }//=================
   } // Class Schueler1
} //Namespace
