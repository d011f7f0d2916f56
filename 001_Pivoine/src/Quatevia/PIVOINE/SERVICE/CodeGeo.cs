/*
 * Maps a five-character postal code to a five-character code, looking it up in a binary table file
 * named by TabBin. CodePost2CodeGeo checks the format, then answers codes starting with 96 or 99
 * without opening the file. For other codes it reads a record range from the file's index area and
 * scans the four-byte records for the code's last two digits. recodeg then turns the record's
 * 24-bit value into text. When nothing matches, the result is the first two characters plus "999",
 * and each call opens and closes the file itself.
 */
namespace Quatevia.PIVOINE.SERVICE {
	using System;

public class CodeGeo {
	public CodeGeo() {
	}

	/// <summary>
	/// Writes k in mixed radix with weights 25289 (19*1331), 1331, 121, 11 and 1, taking each
	/// digit's character from that position's alphabet; e.g. k=1342 gives quotients 0,1,0,1,0, so
	/// "01010". Substring throws if a quotient reaches past its alphabet's length.
	/// </summary>
	private string recodeg(long trCP)
		{
			string resul = string.Empty; 
			long k=trCP; 
			long[] dec = { 25289, 1331, 121, 11, 1}; 
			string[] car= { "0123456789        ", "0123456789ABCDEFGHJ", "0123456789C      ", "0123456789A       ", "0123456789A       " }; 
			for (int i=0;i<5;i++)
			{ 
				resul += car[i].Substring((int)(k/dec[i]), 1); 
				k = k%dec[i]; 
			} 
			return resul; 
		}

	public string CodePost2CodeGeo(string CodePost,string TabBin)
		{
			string CP = CodePost.ToUpper(); 
			string[] Typarr = {"99100","99101","99102","99103","99104","99105","99106","99107","99108","99109","99110",
			"99111","99112","99113","99114","99116","99117","99118","99119","99121","99122","99123","99125","99126","99127",
			"99128","99129","99130","99131","99132","99133","99134","99135","99136","99137","99138","99139","99140","99144",
			"99145","99148","99151","99155","99156","99201","99203","99204","99205","99206","99207","99208","99212","99213","99214",
			"99215","99216","99217","99219","99220","99222","99223","99224","99225","99226","99227","99229","99231","99232","99234",
			"99235","99236","99237","99238","99239","99240","99241","99242","99243","99246","99247","99248","99249","99250","99251",
			"99252","99253","99254","99255","99256","99257","99258","99259","99260","99261","99301","99302","99303","99304","99306",
			"99308","99309","99310","99311","99312","99313","99314","99315","99316","99317","99318","99319","99321","99322","99323",
			"99324","99326","99327","99328","99329","99330","99331","99332","99333","99334","99335","99336","99337","99338","99339",
			"99340","99341","99342","99343","99344","99345","99346","99347","99348","99350","99351","99352","99389","99390","99391",
			"99392","99393","99394","99395","99396","99397","99398","99399","99401","99404","99405","99406","99407","99408","99409",
			"99410","99411","99412","99413","99414","99415","99416","99417","99418","99419","99420","99421","99422","99423","99424",
			"99425","99426","99427","99428","99429","99430","99431","99432","99433","99434","99435","99436","99437","99438","99439",
			"99440","99441","99442","99501","99502","99503","99505","99506","99507","99508","99509","99510","99511","99512","99513",
			"99514","99515","99516","99517","99999"};
			string Codegeo =string.Empty;
			try
			{
				// Runs after ToUpper, so "2a123" matches as well as "2A123".
				if (!(System.Text.RegularExpressions.Regex.IsMatch(CP,"^(\\d{2}|[2][AB])\\d{3}$")))
				{
					return "99999";
				}

				if (CP.StartsWith("96"))
				{
					return "99999";
				}

				if (CP.StartsWith("99"))
				{
					// Codes starting with 99 come back unchanged only when they are in Typarr.
					if (Array.IndexOf(Typarr,CP)!=-1)
					{
						return CP;
					}
					else
					{
						return "99999";
					}
				}
				
				System.IO.FileStream fs = new System.IO.FileStream(TabBin,System.IO.FileMode.Open,System.IO.FileAccess.Read);
				System.IO.BinaryReader file = new System.IO.BinaryReader(fs, System.Text.Encoding.Default);

				try
				{ 
					int dbgen=64, rlti=2;
					int index=0;
					int REC=1020;
					int pasenr=4;

					// Builds the index-table slot from the first three characters; e.g. "75001"
					// gives 750+20=770, "2A004" gives 300, "2B123" gives 311, and "13008" gives
					// 130.
					if (String.Compare(CP,0,"30",0,2)>=0)
					{
						index= Convert.ToInt32(CP.Substring(0,3))+20;
					}
					else if (String.Compare(CP,0,"2A",0,2)==0)
					{
						index= Convert.ToInt32("30"+CP.Substring(2,1));
					}
					else if (String.Compare(CP,0,"2B",0,2)==0)
					{
						index= Convert.ToInt32("31"+CP.Substring(2,1));
					}
					else
					{
						index= Convert.ToInt32(CP.Substring(0,3));
					}

					// Slot entries are two bytes each after a 64-byte header, so slot 770 sits at
					// byte (769*2)+64=1602.
					int seek=(index-1)*rlti+dbgen;

					fs.Seek(seek, System.IO.SeekOrigin.Begin);
					// p1 and p2 are big-endian 16-bit values from this slot and the next, and they
					// bound the record range [p1,p2).
					int p1 = Convert.ToInt32(((file.ReadByte()*256) + file.ReadByte()));
					int p2 = Convert.ToInt32(((file.ReadByte()*256) + file.ReadByte()));

					if ((p2-p1) != 0)
					{
						byte[] recup = new byte[(p2-p1)*pasenr];

						// Records start after 1020 two-byte slots plus the header, at byte 2104,
						// and are four bytes each.
						fs.Seek((REC*rlti+p1*pasenr+dbgen), System.IO.SeekOrigin.Begin);
						recup = file.ReadBytes((p2-p1)*pasenr);

						// The first byte of each record is compared with the last two digits as a
						// number; e.g. "75001" gives 1.
						int charcmp = Convert.ToInt32(CP.Substring(3,2));

						int x=0;
						bool trouv=(recup[x]!=charcmp);
						while (trouv && x<(p2-p1)*4)
						{
							x=x+4;
							if (x<(p2-p1)*4)
							{
								trouv=(recup[x]!=charcmp);
							}
						}

						if (x<(p2-p1)*4)
						{
							// The record's remaining three bytes form a big-endian 24-bit value.
							long iCP=(recup[x+1]*256*256+recup[x+2]*256)+recup[x+3];
							Codegeo=recodeg(iCP);
						}
						else
						{
							Codegeo = CP.Substring(0,2)+"999";
						}					
					}
					else
					{
						Codegeo = CP.Substring(0,2)+"999";
					}
				}
				finally
				{
					// The reader and stream are closed on every path once the file is opened.
					file.Close(); 
					fs.Close(); 
				}

			}
			catch(Exception ex)
			{
				// Callers receive a plain Exception carrying the original message and the
				// original's inner exception, not the original exception object.
				throw new Exception(ex.Message,ex.InnerException);
			}
			return Codegeo;
		}
}
}
