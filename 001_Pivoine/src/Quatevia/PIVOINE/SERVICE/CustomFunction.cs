using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Text;
using System.IO;


namespace Quatevia.PIVOINE.SERVICE
{
	/// <summary>
	/// Summary description for CustomFunction.
	/// </summary>
	public class CustomFunction
	{
		bool DejaInit; //si la table binaire est deja chargee en memoire
		FileStream fs; //flux vers la table binaire
		BinaryReader br; //idem
		ArrayList alRacine; //arraylist des 1er trois digits des codes
		ArrayList alNbSuffix; //arraylist du nb de racines pour chaque 'preindex'
		long lCurPos; //pos courante dans la table binaire

		public CustomFunction()
		{
			DejaInit=false;
		}//CustomFunction
		public void FreeRes()
		{
			if(fs!=null)
			{
				fs.Close();
				fs=null;
			}
			if(br!=null)
			{
				br.Close();
				br=null;
			}
			DejaInit=false;
		}//FreeRes

		//1ere fonction pour charger la table binaire en mem et preparer l'acces
		public void InitTablesBinaires(string sTabin)
		{
			// The lists are recreated on each load, so reloading after FreeRes does not duplicate
			// roots.
			alRacine = new ArrayList();
			alNbSuffix = new ArrayList();

			fs = new FileStream(sTabin, FileMode.Open, FileAccess.Read);
			br = new BinaryReader(fs,System.Text.Encoding.Default);

            // These are int so that a falling counter gives a negative difference, which is
            // skipped like zero.
            int ihcod = 0;  //on met ca en int car il faut pouvoir travailler avec des valeurs negatives
            int ihcpre = ihcod;
            int ihcred = ihcod;

			// The propagation mask byte in the header gives the number of sub-headers to skip.
			decod_entsoustab(br,decod_enttab(br));

			// Reads one 16-bit counter per root from A00 to Z99, so 2600 counters. The counters
			// are cumulative, and a root's suffix count is the rise from the previous counter. For
			// example, 5 then 8 gives 3 suffixes for the second root. A root is kept only if its
			// count is positive.
			for(int k=0;k<26;k++)
			{
				for(int i=0;i<10;i++)
				{
					for(int j=0;j<10;j++)
					{

						// The high byte comes first, so bytes 0x01 0x02 give 258.
						ihcred=Convert.ToInt32(br.ReadByte()*256+br.ReadByte());
						ihcod=ihcred-ihcpre;
						if(ihcod>0)
						{
							alRacine.Add(Convert.ToChar(k+65).ToString()+i.ToString()+j.ToString());
							alNbSuffix.Add(ihcod);
						}//if
						ihcpre=ihcred;
					}//for j
				}//for i
			}//for k

			//on calcule la position courante dans le fichier une fois cette phase initiale terminee
			lCurPos=fs.Position;

			fs.Seek(0x54,SeekOrigin.Begin);

			fs.ReadByte();

			//on revient a la 1ere racine
			fs.Seek(0x59,SeekOrigin.Begin);

			DejaInit=true; //maintenant on peut acceder directement a la table
		}//InitTablesBinaires

		private static string hcode_cim(int ihc)
		{
			string sret ="";
			int icode = ihc;

			// Values 1 to 10 map to "0" to "9" and 11 maps to "+". Zero and anything else give a
			// space.
			switch(icode)
			{
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				{
					sret=Convert.ToString(icode-1);
					break;
				}
				case 11:
				{
					sret="+";
					break;
				}
				default:
				{
					sret=" ";
					break;
				}
			}//switch
			return sret;
		}//hcode_cim

		//fonction pour reconstituer une racine en 3 chars a partir de son code hcod
		//EN FAIT cette fonction aurait ete plus naturellement placee dans la dll hcodchar
		private string decod_racine_cim(int hcod)
		{
			int ihcod = hcod;
			string sre="";
			// This splits hcod as 132, then 11, then 1. For example, 302 = 2*132 + 3*11 + 5, which
			// decodes to "1", "2", "4".
			sre+=hcode_cim(hcod/(11*12));
			ihcod=hcod%(11*12);
			sre+=hcode_cim(ihcod/(11));
			ihcod=ihcod%11;
			sre+=hcode_cim(ihcod);
			return sre;
		}//decod_racine_cim

		//fonction pour decoder l'entete de la table binaire et se positionner aux stab binaires
		private int decod_enttab(BinaryReader br)
		{
			int inbtab=0;

			//on lit le numero de version correspondant
			br.ReadChars(8);

			//on lit notre prefixe/buffer
			br.ReadChars(2);

			//on lit le numero de cet index
			br.ReadChars(2);

			//on lit le prefixe des hcodes de l'index
			br.ReadChars(2);

			//on lit le suffixe des hcodes de l'index
			br.ReadChars(2);

			br.ReadChars(2);

			//on lit les huit derniers digits correspondants a un pointeur reserve
			br.ReadChars(8);

			//on lit l'octet type de l'index
			br.ReadByte();
			
			//on lit le masque de propagation
			inbtab=Convert.ToInt16(br.ReadByte());

			//on lit l'octet de reserve, le pointeur de la structure suivante et l'indicateur
			br.ReadByte();
			br.ReadByte();
			br.ReadByte();
			br.ReadByte();
			
			return inbtab;
		}//decod_enttab

		//fonction pour decoder les indexs hcodes 0 a io_t_entre_tab.buf.nb_inst-1
		private void decod_entsoustab(BinaryReader br,int iNbSousTab)
		{
			//en fait il faut boucler nb_inst fois
			for(int i=1;i<=iNbSousTab;i++)
			{
				//on lit la premiere KEYS_LIG_ENTTABBIN_FIX
				br.ReadChars(8);

				br.ReadChars(2);
				
				br.ReadChars(2);

				br.ReadChars(2);
				
				br.ReadChars(2);

				br.ReadChars(2);

				//on lit la delimitation du tableau avec 0x07 0x07
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				
				//on lit la deuxieme kLIG..
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
				br.ReadByte();
			}//for
		}//decod_entsoustab
		//fonction pour controler une date etant soit completee comme
		//20010401 soit comme   0401
		public bool CtlDatePsy(string DateToControl)
		{
			bool bRet;

			//ddmmyyyy normal
			try
			{
				System.Text.StringBuilder timeData = new System.Text.StringBuilder(DateToControl.Substring(0,2));
				timeData.Append("/");
				timeData.Append(DateToControl.Substring(2,2));
				timeData.Append("/");
				timeData.Append(DateToControl.Substring(4,4));

				DateTime.Parse(timeData.ToString());

				// Parse only sees the first 8 characters, so this rejects longer strings whose
				// start is a valid date.
				bRet=(DateToControl.Length==8);
			}//try
			catch
			{
                // Inputs shorter than 8 characters or that don't parse land here. They are
                // accepted only as four spaces plus four digits, or "0101" plus four spaces.
                bRet = Regex.IsMatch(DateToControl, @"^([ ]{4}\d{4}|0101[ ]{4})$");
			}//catch

			return bRet;
		}//CtlDatePsy

		public bool ExistDiag(string sCode,string sTabin)
		{
			bool bRet=false;
			string strTemp="";

			try
			{

				//on initialiser si besoin
				if(!DejaInit)
				{
					InitTablesBinaires(sTabin);
				}

				///TRAITEMENT CLASSIQUE

				strTemp=sCode;

				//on veut tester uniquement les codes max a 6 digits
				//on a au moins 3 chars
				if((strTemp.Length>6)||(strTemp.Length<3))
				{
					return false;
				}

				string strTempDiag="";


				int iIndex = alRacine.IndexOf(strTemp.Substring(0,3));

				if(iIndex==-1) //notre code n'est meme pas dans la premiere racine
				{
					return false;
				}

				long lNbSeek=0;
				// Each suffix entry is 2 bytes, so the offset is twice the suffix total of all
				// earlier roots. For example, earlier counts 3 and 2 give 10 bytes past lCurPos.
				for(int i=0;i<iIndex;i++)
				{
					lNbSeek+=Convert.ToInt32(alNbSuffix[i]);
				}
				lNbSeek=2*lNbSeek;

				fs.Seek(lNbSeek+lCurPos,SeekOrigin.Begin);

				for(int j=0;j<Convert.ToInt32(alNbSuffix[iIndex]);j++)
				{
					strTempDiag=Convert.ToString(alRacine[iIndex])+decod_racine_cim(br.ReadByte()*256+br.ReadByte());
					
					if(String.Compare(strTemp,strTempDiag)==0)
					{
						bRet=true;
					}
				}//for j

				return bRet;
			}//try
			catch(Exception exp)
			{
				// Any failure releases the streams and clears DejaInit, so the next call reloads
				// the table.
				FreeRes();
				throw new Exception(exp.Message,exp.InnerException);
			}//catch

		}//ExistDiag

	}//CustomFunction
}//namespace Quatevia.PIVOINE.SERVICE
