/*
 * Entry point that runs the PKap05_2_3 example on the fixed input file schueler1.dat.
 */
#region Using-Direktiven
using Ixverio.phpBuch.ModelKlassen;
#endregion Using-Direktiven
namespace Ixverio.phpBuch.Programm3
{
	public class Programm3
	{
		private static readonly string  EINGABEDATEI   = "schueler1.dat";

		public static void Main(string[] args)
		{
			PKap05_2_3 einProgramm = new PKap05_2_3();			
			einProgramm.Start(EINGABEDATEI);	// 'schueler1.dat'

		}  // Main

	}  // Programm3
}
