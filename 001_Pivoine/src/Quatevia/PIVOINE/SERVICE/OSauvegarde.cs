using System;
using Quatevia.PIVOINE.COMMON;
using System.IO;

using QUATEVIA.API.PP.Commun.Utils;

namespace Quatevia.PIVOINE.SERVICE
{
	/// <summary>
	/// Classe object sauvegarde
	/// La classe OSauvegarde permet de stocker les fichiers d'entrée 
	/// et de sortie d'un batch
	/// </summary>
	public class OSauvegarde
	{
		private string sNomSauvIn; //nom du fichier d'entree a sauvegarder
		private string sNomSauvOut; //nom du fichier de sortie a sauvegarder
		private string ParamTrait; //string contenant les parametres et la date
		private string Param; //string contenant les parametres sans la date
		private string sDossSauv; //dossier de sauvegarde des fichiers

		public OSauvegarde()
		{
		}

		/// <summary>
		/// Must run before any other method: it sets sDossSauv, the folder under sDirCur named
		/// after the parameters plus a timestamp, and creates it. Two calls within the same second
		/// with the same parameters reuse one folder.
		/// </summary>
		public void MajParam(string sDirCur,string sParametres)
		{
			//calcul date heure
			string sDateHeurTt=CalcDateHeurTt();

			// Example: parameters "X" at 09:05:07 give "X." followed by the 8 date digits and
			// "090507".
			string sNomSauv=sParametres+"."+sDateHeurTt;

			//mise a jour des noms des fichiers in et out
			sNomSauvIn="\\"+sNomSauv+".in.zip";
			sNomSauvOut="\\"+sNomSauv+".out.zip";
			
			//mise a jour des parametres de traitement
			ParamTrait=sNomSauv;
			Param=sParametres;

			//mise a jour des dossiers
			sDossSauv=sDirCur+"\\"+ParamTrait;

			
			//la creation du dossier ne se fait que si le dossier n'existe pas
			if(!Directory.Exists(sDossSauv))
			{
				Directory.CreateDirectory(sDossSauv);
			}
		}

		//Critere sauvegarde
		private string CalcDateHeurTt()
		{
            // The short date pattern of the current culture decides the separator and the order of
            // day, month and year. The split must yield at least three pieces, or the indexing
            // below throws.
            char[] delimit = new char[] { '/', ':' };

			DateTime dt = DateTime.Now;

			string sDate;
			string sHeur;
			string sDateHeurTt;

			string[] DateTemp = dt.Date.ToString("d").Split(delimit);

			//je recupere la date au format dd/mm/yyyy
			sDate=DateTemp[0].PadLeft(2,'0')+DateTemp[1].PadLeft(2,'0')+DateTemp[2].PadLeft(4,'0');

			//je recupere l'heure au format hh:mm:ss
			sHeur=(dt.Hour).ToString().PadLeft(2,'0')+(dt.Minute).ToString().PadLeft(2,'0')+(dt.Second).ToString().PadLeft(2,'0');

			//je retourne la date et l'heure concatenees
			sDateHeurTt=sDate+sHeur;
			
			return sDateHeurTt;
		}//CalcDateHeurTt

		/// <summary>
		/// Requires both the in and out subfolders to exist, since Directory.GetFiles throws on a
		/// missing folder. Any failure is rethrown as a plain Exception prefixed with "Sauvegarde",
		/// without the original as inner exception.
		/// </summary>
		public void CreaSauvegarde()
		{
			try
			{				
				QuateviaZipNetLib objZip=new QuateviaZipNetLib();
				
				// The zips are written into sDossSauv itself, so Dispose, which only clears in and
				// out, leaves them in place.
				objZip.ZipFileName=sDossSauv+"\\"+sNomSauvIn;
				objZip.OutputFolder=sDossSauv;

				//les fichiers d'entree
				foreach (String sFichier in Directory.GetFiles(sDossSauv+"\\in"))
				{
					objZip.AddFileToZip(sFichier);
				}//foreach fichier
				
				objZip.Zip();

				QuateviaZipNetLib objZip2=new QuateviaZipNetLib();
				//les fichiers de sortie
				foreach (String sFichier in Directory.GetFiles(sDossSauv+"\\out"))
				{
					objZip2.AddFileToZip(sFichier);
				}//foreach fichier
				
				objZip2.ZipFileName=sDossSauv+"\\"+sNomSauvOut;
				objZip2.Zip();
				

			}//try
			catch(Exception e)
			{
				throw new Exception("Sauvegarde"+Environment.NewLine+e.Message);
			}//catch
		}//CreaSauvegarde

		/// <summary>
		/// Copies the file into the in subfolder, prefixed with Param. An existing copy of the same
		/// name is overwritten.
		/// </summary>
		public void AjoutZipIn(string sFicIn)
		{
			FileInfo fifi=new FileInfo(sFicIn);
            
            string sRepIn = sDossSauv+"\\in";

			//La creation du dossier in ne se fait que si le dossier n'existe pas
			if (!(Directory.Exists(sRepIn)))
			{
				Directory.CreateDirectory(sRepIn);
			}
            
			File.Copy(
				sFicIn,
				sRepIn+"\\"+Param+"."+fifi.Name
				, true
				);
		}//AjoutZipIn
		public void AjoutZipOut(string sFicOut,bool bRenommage)
		{
			FileInfo fifi=new FileInfo(sFicOut);

			string RepOut=sDossSauv+"\\out";

            //La creation du dossier out ne se fait que si le dossier n'existe pas
            if (!(Directory.Exists(RepOut)))
            {
                Directory.CreateDirectory(RepOut);
            }

			// Files with the extension ".zip" are never copied. The comparison is case-sensitive,
			// so ".ZIP" is copied. Without overwrite, a second copy to the same name throws
			// IOException.
			if(
				(fifi.Extension!=".zip")
				)
			{
				if(bRenommage)
				{
					File.Copy(
						sFicOut,
						RepOut+"\\"+Param+"."+fifi.Name
						);
				}//if renommage
				else
				{
					File.Copy(
						sFicOut,
						RepOut+"\\"+fifi.Name
						);
				}//else
            }
        }//AjoutZipOut

        /// <summary>
        /// Deletes only the files of in and out, then the folders. Directory.Delete is
        /// non-recursive here, so a subfolder left inside makes it throw. Call after
        /// CreaSauvegarde, which reads those folders.
        /// </summary>
        public void Dispose()
		{
			sNomSauvIn=null;
			sNomSauvOut=null;
			ParamTrait=null;
			Param=null;
			//suppression des fichiers du dossier de sauvegarde
            if (Directory.Exists(sDossSauv + "\\out"))
            {
                //suppression des fichiers du out
                foreach (String sFichier in Directory.GetFiles(sDossSauv + "\\out"))
                {
                    File.Delete(sFichier);
                }//foreach
                //suppression du dossier out
                Directory.Delete(sDossSauv + "\\out");
            }//out

            if (Directory.Exists(sDossSauv + "\\in"))
            {
                //suppression des fichiers du in
                foreach (String sFichier in Directory.GetFiles(sDossSauv + "\\in"))
                {
                    File.Delete(sFichier);
                }//foreach
                //suppression du dossier in
                Directory.Delete(sDossSauv + "\\in");
            }//in

            // Cleared last because the deletions above build their paths from it.
            sDossSauv = null;
		}//Dispose
	}//OSauvegarde
}//namespace Quatevia.PIVOINE.SERVICE
