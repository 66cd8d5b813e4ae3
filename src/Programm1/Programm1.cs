/*
 * Entry point that hands the fixed input file name to PKap05_2_1.Start, which reads and prints
 * each student record.
 */
using Ixverio.phpBuch.Programm1;

namespace Ixverio.phpBuch.Programm1 {
    public class Programm1 {
        static readonly string EINGABEDATEI = "schueler1.dat"; 

        public static void Main(string[] args) {
            PKap05_2_1 pKap05_2_1 = new PKap05_2_1();
            pKap05_2_1.Start(EINGABEDATEI); 
        }
    }
}
