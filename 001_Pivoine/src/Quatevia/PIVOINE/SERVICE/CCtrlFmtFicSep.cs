/*
 * Checks fixed-width text records one line at a time. Each accepted record goes to a result file
 * with some fields realigned, and each field error adds one line to an error file. The constructor
 * reads an XML layout into a list of CChampFmtFic entries and sums their widths into TailleEnr,
 * the exact length a record must have. ValidFic streams FileToProcess through ValidFmtEnr, which
 * picks a built-in RPS or RPA field list by type and partie, cuts each field at a running offset
 * and checks it by pattern, date parsing or diagnostic lookup through the CustomFunction helper.
 * ResFmt is shared between them: each field check overwrites it, then ValidFmtEnr stores the
 * rebuilt record there for ValidFic to write. FileToProcess, ResultFile, ErrorFile and
 * ReferenceDir must be set before ValidFic runs, while CtlChamp, RecupChp and IsValDansRef check
 * values against the XML layout entries and reference files.
 */
namespace Quatevia.PIVOINE.SERVICE
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Xml;
	using System.Data.SqlClient;
	using System.Text.RegularExpressions;
	using System.Text;
	using Quatevia.PIVOINE.Domaine;


	public class CCtrlFmtFicSep
	{
		/// <summary>
		/// Filled from the libelle attribute of the root format element by the constructor; it
		/// becomes null if that attribute is missing and stays empty if the root is not a format
		/// element.
		/// </summary>
		private string sLibelle = "";
		public string Libelle
		{
			get
			{
				return(sLibelle);
			}
			set
			{
				sLibelle = value;
			}
		}

		/// <summary>
		/// Filled from the code attribute of the root format element by the constructor, under the
		/// same rules as Libelle.
		/// </summary>
		private string sCodeFmt = "";
		public string CodeFmt
		{
			get
			{
				return(sCodeFmt);
			}
			set
			{
				sCodeFmt = value;
			}
		}

		/// <summary>
		/// Sum of every taille read from the layout file. ValidFmtEnr rejects any record whose
		/// length differs, so with widths 8, 9 and 9 only 26-character lines can pass.
		/// </summary>
		private int iTailleEnr;

		public int TailleEnr
		{
			get
			{
				return(iTailleEnr);
			}
			set
			{
				iTailleEnr = value;
			}
		}

		/// <summary>
		/// Input file that ValidFic reads line by line, one record per line, in the system default
		/// encoding.
		/// </summary>
		private string filetoprocess = string.Empty;
		public string FileToProcess
		{
			get
			{
				return filetoprocess;
			}
			set
			{
				filetoprocess = value;
			}
		}

		private string logfile = string.Empty;
		public string LogFile
		{
			get
			{
				return logfile;
			}
			set
			{
				logfile = value;
			}
		}

		private string filefmtdesc = string.Empty;
		public string FileFormatDescription
		{
			get
			{
				return filefmtdesc;
			}
			set
			{
				filefmtdesc = value;
			}
		}

		/// <summary>
		/// Written by ValidFic with one reformatted line per accepted record; an existing file is
		/// overwritten.
		/// </summary>
		private string resultfile = string.Empty;
		public string ResultFile
		{
			get
			{
				return resultfile;
			}
			set
			{
				resultfile = value;
			}
		}

		/// <summary>
		/// Written by ValidFic and overwritten on each run; each line holds the first eight
		/// characters of a record, a pipe, and an error number.
		/// </summary>
		private string errlstfile = string.Empty;
		public string ErrorFile
		{
			get
			{
				return errlstfile;
			}
			set
			{
				errlstfile = value;
			}
		}

		/// <summary>
		/// Directory joined with a backslash to reference file names; the built-in diagnostic
		/// checks look for cim10psy.tab in it.
		/// </summary>
		private string referencedir = string.Empty;
		public string ReferenceDir
		{
			get
			{
				return referencedir;
			}
			set
			{
				referencedir = value;
			}
		}

		/// <summary>
		/// Field descriptions from the layout file, in file order. The indexer casts each entry to
		/// CChampFmtFic, and RecupChp relies on this order to compute field offsets.
		/// </summary>
		private ArrayList aFmtFic;
		public CChampFmtFic this[int i]
		{
			get
			{
				return (CChampFmtFic)aFmtFic[i];
			}
			set
			{
				aFmtFic[i] = value;
			}
		}

		/// <summary>
		/// Cleared at the start of each ValidFmtEnr call. CtlChamp sets it for an unknown control
		/// type or reference kind, and just before throwing on a missing reference file.
		/// </summary>
		private string sMsgErr = "";
		public string MsgErr
		{
			get
			{
				return(sMsgErr);
			}
			set
			{
				sMsgErr = value;
			}
		}

		/// <summary>
		/// Shared scratch value: each field check stores its normalized text here, then ValidFmtEnr
		/// overwrites it with the whole rebuilt record, which ValidFic writes when the record is
		/// accepted.
		/// </summary>
		private string sResFmt = "";
		public string ResFmt
		{
			get
			{
				return(sResFmt);
			}
			set
			{
				sResFmt = value;
			}
		}

		/// <summary>
		/// Read counter; with NbOK and NbKO it is only ever incremented by ValidFic, so all three
		/// accumulate across runs on the same instance.
		/// </summary>
		private int nblu = 0;
		public int NbLu
		{
			get
			{
				return nblu;
			}
			set
			{
				nblu = value;
			}
		}

		private int nbok = 0;
		public int NbOK
		{
			get
			{
				return nbok;
			}
			set
			{
				nbok = value;
			}
		}

		private int nbko = 0;
		public int NbKO
		{
			get
			{
				return nbko;
			}
			set
			{
				nbko = value;
			}
		}

		/// <summary>
		/// Helper that performs the diagnostic lookups against reference tables; created in the
		/// constructor and released through FreeRes.
		/// </summary>
		private CustomFunction cf;

		#region constructeur
		/// <summary>
		/// Loads the layout file named by sFicFmt and keeps the path in FileFormatDescription; a
		/// missing file raises FileNotFoundException rather than leaving an empty layout.
		/// </summary>
		public CCtrlFmtFicSep(string sFicFmt)
		{
			if (cf == null)
			{
				cf = new CustomFunction();
			}

			this.FileFormatDescription = sFicFmt;
			aFmtFic = new ArrayList();

			if (File.Exists(this.FileFormatDescription))
			{
				// The file is read with the system default code page; setting XmlResolver to null
				// keeps the reader from fetching external DTDs or entities.
				StreamReader sr = new StreamReader(this.FileFormatDescription, System.Text.Encoding.Default);
				XmlTextReader xml = new XmlTextReader(sr);
				xml.XmlResolver = null;

				// Fields are read only when the first content node is a format element; otherwise
				// the reader moves one node on, and the layout stays empty with TailleEnr at 0.
				if (xml.MoveToContent() == XmlNodeType.Element && xml.Name == "format")
				{
					Libelle = xml.GetAttribute("libelle");
					CodeFmt = xml.GetAttribute("code");
				
					// Walks every node to the end of the file; any node that is not the start of a
					// champ element is passed over with a single Read.
					while (!xml.EOF)
					{
						if (xml.MoveToContent() == XmlNodeType.Element && xml.Name == "champ")
						{
							// A champ is kept only when its children appear in the order taille,
							// typectl, refctl, cadrage; if one is missing or out of place, the
							// scan moves on and that champ is not added.
							CChampFmtFic chp = new CChampFmtFic();
							chp.NomChamp = xml.GetAttribute("libelle");
								
							xml.Read();
							if (xml.MoveToContent() == XmlNodeType.Element && xml.Name == "taille")
							{
								// Convert.ToInt32 throws FormatException on a non-numeric taille,
								// and that exception leaves the constructor.
								chp.Taille = Convert.ToInt32(xml.ReadElementString());
								// The width is added here, before the remaining children are
								// checked, so a champ later dropped for a missing child still
								// counts toward the record length.
								TailleEnr += chp.Taille;
								xml.Read();
                                if (xml.MoveToContent() == XmlNodeType.Element && xml.Name == "typectl")
                                {
                                    // Optionnel is true only when the attribute's trimmed,
                                    // lowercased text is exactly true; a missing or different
                                    // value leaves the field mandatory.
                                    string isOptional = xml.GetAttribute("optionnel");
                                    if (isOptional != null)
                                    {
                                        chp.Optionnel = (isOptional.Trim().ToLower() == "true");
                                    }
                                    else
                                    {
                                        chp.Optionnel = false;
                                    }

									chp.TypeCtl = xml.ReadElementString();
									xml.Read();
									if (xml.MoveToContent() == XmlNodeType.Element && xml.Name == "refctl")
									{
										// A missing taillectl is stored as -1, which CtlChamp
										// reads as "use the whole value" rather than a
										// fixed-length prefix.
										string sTaille = xml.GetAttribute("taillectl");
										if (sTaille != null)
											chp.TailleRefCtl = Convert.ToInt32(sTaille);
										else
											chp.TailleRefCtl = -1;
										
										chp.RefCtl = xml.ReadElementString();
										xml.Read();
										if (xml.MoveToContent() == XmlNodeType.Element && xml.Name == "cadrage")
										{
											chp.Cadrage = xml.ReadElementString();
											// Only here, once cadrage has been read, is the field
											// appended to the layout list.
											this.aFmtFic.Add(chp);
										}
										else
											xml.Read();
									}
									else
										xml.Read();
								}
								else
									xml.Read();
							}
							else
								xml.Read();
						}
						else
							xml.Read();
					}
				}
				else
					xml.Read();

				xml.Close();
				sr.Close();
			}
			else
			{
				throw new FileNotFoundException("Fichier de format ["+FileFormatDescription+"] introuvable.");
			}
		}
		#endregion

		#region méthodes

		/// <summary>
		/// Delegates to the helper's FreeRes; the same helper instance stays in cf afterwards,
		/// since the constructor is the only place that creates it.
		/// </summary>
		public void FreeRes()
		{

			this.cf.FreeRes();
		}

		/// <summary>
		/// Checks one record against the built-in field list chosen by type (rps or rpa) and partie
		/// (fixe or var), writing error lines to swErr and leaving the rebuilt record in ResFmt. It
		/// returns true when every mandatory field passes, and the first mandatory failure stops
		/// the scan. Any other type or partie checks no field and returns true with an empty
		/// ResFmt.
		/// </summary>
		public bool ValidFmtEnr(string sEnrFic, StreamWriter swErr, string type, string partie)
		{
			try
			{
				int ich = 0;

				// Error number for the current field. Whole numbers mark a blank field and .1 a
				// value that fails its check, as with 4 and 4.1 for Ipp. It keeps its last value
				// for fields whose case does not set it.
				double errcode = 0;

				bool iscontinue = true;
				// Set by NaturePriseEnCharge when its value is 20, 21 or 22; dependence-score
				// fields that come after it are then accepted without checking.
				bool psy = false;

				StringBuilder sb = new StringBuilder();
				sb.EnsureCapacity(1024);

				MsgErr = string.Empty;
				// A record of the wrong length is rejected before any field is read, with no error
				// line written and MsgErr left empty.
				if (sEnrFic.Length != TailleEnr)
				{
					return false;
				}

				#region data checking
				switch (type)
				{
					case "rps":
						// FormatRPS supplies the field names and widths in record order. A name
						// without a case leaves res false with no message, which stops the record
						// unless that field is optional, and writes no error line.
						FormatRPS fmtrps = new FormatRPS();
						switch (partie)
						{
							case "fixe":
								foreach (Fmt fmt in fmtrps.LstFormatRPS)
								{
									// Each field is cut at the running offset ich and uppercased,
									// so lowercase letters in the input can match the
									// uppercase-only patterns.
									string sChamp = sEnrFic.Substring(ich,fmt.Taille);
									sChamp = sChamp.ToUpper();
					
									bool res = false;
									string errmsg = string.Empty;

									switch (fmt.Nom)
									{
										case "NumeroLigne":
											sChamp = sChamp.Trim();
											// The trimmed line number is right-aligned in ResFmt;
											// 12345678 passes, but a field holding a space and
											// seven digits trims to seven digits and fails.
											ResFmt = sChamp.PadLeft(fmt.Taille);											
											res = Regex.IsMatch(sChamp, @"^\d{8}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroFinessGeographique":
											errcode = 1;
											ResFmt = sChamp;
											// Nine characters: two digits or 2A/2B, then seven
											// digits, so for example 2A1234567 passes.
											res = Regex.IsMatch(sChamp, @"^(\d{2}|[2][AB])\d{7}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroFinessJuridique":
											errcode=2;
											ResFmt = sChamp;
											res = Regex.IsMatch(sChamp, @"^(\d{2}|[2][AB])\d{7}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroFormat":
											ResFmt = sChamp;
											errcode = 3;
											// Only P05 or PA5 is accepted as the format code in
											// this part.
											res = Regex.IsMatch(sChamp, @"^(P05|PA5)$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "Ipp":
											sChamp = sChamp.Trim();
											// Trimmed and left-aligned; an all-space value is
											// reported as 4, and any character outside 0-9 and A-Z
											// as 4.1.
											ResFmt = sChamp.PadRight(fmt.Taille);
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=4;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^[0-9A-Z]{0,20}$");
												errcode=4.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "DateNaissancePatient":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=5;
											}
											else
											{
												// The birth date check is handed to
												// Utils.CtlDatePsy, with 5 for a blank value and 5.1
												// for a rejected one.
												res = Utils.CtlDatePsy(sChamp);
												errcode=5.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" incorrect";
											}
											break;

										case "SexePatient":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=6;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^[12]$");
												errcode=6.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "CodePostalResidence":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=7;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^(\d{2}|[2][AB])\d{3}$");
												errcode=7.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NaturePriseEnCharge":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=8;
											}
											else
											{
												// Accepts a digit from 1 to 7 with a leading zero or
												// space or a trailing space, such as 03, " 3" or "3
												// ", or one of the codes 20, 21 or 22.
												res = Regex.IsMatch(sChamp, @"^([ 0][1-7]|[1-7][ ]|20|21|22)$");
												errcode=8.1;
											}
											// psy is recomputed from the raw value even when the
											// field is blank or invalid, and only fields later in
											// the list are affected by it.
											psy = Regex.IsMatch(sChamp, @"^(20|21|22)$");

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroSejour":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=9;
											}
											else
											{
												// Exactly 20 characters, each a digit, an uppercase
												// letter or a space.
												res = Regex.IsMatch(sChamp, @"^[0-9A-Z ]{20}$");
												errcode=9.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "DateEntreeSejour":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=10;
											}
											else
											{
												try
												{
													// The DDMMYYYY value is rebuilt as DD/MM/YYYY, so
													// 31122020 becomes 31/12/2020, and DateTime.Parse
													// judges it by the current culture's date order. Any
													// exception, including a value that is too short,
													// counts as a bad date with code 10.1.
													DateTime.Parse(sChamp.Substring(0,2)+"/"+sChamp.Substring(2,2)+"/"+sChamp.Substring(4,4));
													res = true;
												}
												catch
												{
													res = false;
												}
												errcode=10.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" incorrect";
											}
											break;

										case "ModeEntreeProvenanceSejour":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=11;
											}
											else
											{
                                                // Two characters: 6 or 7 followed by 1 to 4, or 8
                                                // followed by 5, 6, 7 or a space.
                                                res = Regex.IsMatch(sChamp, @"^([67][1234]|[8][567 ])$");
												errcode=11.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "DateSortieSejour":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=12;
											}
											else
											{
												try
												{
													DateTime.Parse(sChamp.Substring(0,2)+"/"+sChamp.Substring(2,2)+"/"+sChamp.Substring(4,4));
													res = true;
												}
												catch
												{
													res = false;
												}
												errcode=12.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" incorrect";
											}
											break;

										case "ModeSortieDestinationSejour":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=13;
											}
											else
											{
                                                // Same shape as the entry mode, but 8 takes 6, 7 or
                                                // a space, and a lone 4 or 9 followed by a space
                                                // also passes, e.g. "9 ".
                                                res = Regex.IsMatch(sChamp, @"^([67][1234]|[8][67 ]|[49 ][ ])$");
												errcode=13.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroUniteMedical":
											ResFmt = sChamp;
											errcode=14;
											// There is no blank check here, so four spaces pass
											// this pattern.
											res = Regex.IsMatch(sChamp, @"^[0-9A-Z ]{4}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroSecteurDispositifIntersectoriel":
											ResFmt = sChamp;
											errcode=15;
											// Five characters: a department (two digits or 2A/2B)
											// with G, I, P or Z and two more code characters, the
											// department followed by D00, or five spaces.
											res = Regex.IsMatch(sChamp, @"^(((\d{2}|[2][AB])[GIPZ][0-9A-Z ]{2})|([ ]{5})|((\d{2}|[2][AB])D00))$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "ModeLegalSejour":
											ResFmt = sChamp;
											errcode=16;
											// A single digit from 1 to 6, or a space.
											res = Regex.IsMatch(sChamp, @"^[1-6 ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "IndicateurSequence":
											ResFmt = sChamp;
											errcode=17;
											// One of A, E or P, or a space.
											res = Regex.IsMatch(sChamp, @"^[AEP ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "DateDebutSequence":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=18;
											}
											else
											{
												try
												{
													DateTime.Parse(sChamp.Substring(0,2)+"/"+sChamp.Substring(2,2)+"/"+sChamp.Substring(4,4));
													res = true;
												}
												catch
												{
													res = false;
												}
												errcode=18.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" incorrect";
											}
											break;

										case "DateFinSequence":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=19;
											}
											else
											{
												try
												{
													DateTime.Parse(sChamp.Substring(0,2)+"/"+sChamp.Substring(2,2)+"/"+sChamp.Substring(4,4));
													res = true;
												}
												catch
												{
													res = false;
												}
												errcode=19.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" incorrect";
											}
											break;

										case "NombreJourPresence":
											ResFmt = sChamp;
											errcode=20;
											// The field is not trimmed here, so in a
											// three-character field 012 passes and " 12" fails.
											res = Regex.IsMatch(sChamp, @"^\d{1,3}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NombreDemiJourneePresence":
											ResFmt = sChamp;
											errcode=21;
											res = Regex.IsMatch(sChamp, @"^\d{0,3}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NombreJourIsolementTherapeutique":
											ResFmt = sChamp;
											errcode=22;
											res = Regex.IsMatch(sChamp, @"^\d{0,3}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "ScoreDependanceHabillage":
											ResFmt = sChamp;
											// For care types 20 to 22 the score is taken as is:
											// res is true, no message is set, and no error line is
											// written.
											if (psy)
											{
												res = true;
												break;
											}
											errcode=23;
											// A single score from 1 to 4, or a space.
											res = Regex.IsMatch(sChamp, @"^[1-4 ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "ScoreDependanceDeplacement":
											ResFmt = sChamp;
											if (psy)
											{
												res = true;
												break;
											}
											errcode=24;
											res = Regex.IsMatch(sChamp, @"^[1-4 ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "ScoreDependanceAlimentation":
											ResFmt = sChamp;
											if (psy)
											{
												res = true;
												break;
											}
											errcode=25;
											res = Regex.IsMatch(sChamp, @"^[1-4 ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "ScoreDependanceContinence":
											ResFmt = sChamp;
											if (psy)
											{
												res = true;
												break;
											}
											errcode=26;
											res = Regex.IsMatch(sChamp, @"^[1-4 ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "ScoreDependanceComportement":
											ResFmt = sChamp;
											if (psy)
											{
												res = true;
												break;
											}
											errcode=27;
											res = Regex.IsMatch(sChamp, @"^[1-4 ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "ScoreDependanceRelation":
											ResFmt = sChamp;
											if (psy)
											{
												res = true;
												break;
											}
											errcode=28;
											res = Regex.IsMatch(sChamp, @"^[1-4 ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "IndicateurAccompagnementTherapeutique":
											ResFmt = sChamp;
											errcode=29;
											// Either S or a space.
											res = Regex.IsMatch(sChamp, @"^[S ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "DPMotifPecPrincipal":
											// Only the first six characters are kept, so the field
											// must be at least six wide. The loop walks back from
											// the sixth character over trailing plus signs, and
											// the cut then drops them and pads with spaces, so
											// F20+++ becomes "F20   " before the lookup.
											sChamp = sChamp.Substring(0, 6);
											errcode=30;
											int iLen = 5;
											while (sChamp[iLen] == '+')
											{
												sChamp.Substring(iLen, 1).Replace('+', ' ');
												iLen--;
											}
											sChamp = sChamp.Substring(0, iLen + 1).PadRight(6).ToUpper();
											ResFmt = sChamp.PadRight(fmt.Taille);
											// The code is looked up through the helper in
											// cim10psy.tab under ReferenceDir, and ResFmt carries
											// the cleaned code padded to the field width.
											res = cf.ExistDiag(sChamp, this.ReferenceDir+"\\cim10psy.tab");
											if (!res)
											{
												errmsg = "\""+sChamp+"\""+"le diagnostic principal ou motif de prise en charge principale n'appartient pas à la CIM-10 + extensions";
											}
											break;
										case "NombreDiagnosticFacteurAssocie":
											sChamp = sChamp.Trim();
											errcode=31;
											ResFmt = sChamp.PadLeft(fmt.Taille);
											// One or two digits after trimming, right-aligned in
											// ResFmt, so " 3" passes as 3.
											res = Regex.IsMatch(sChamp, @"^\d{1,2}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;
											
										default:

											break;
									}
									// The offset moves past every field, whether it passed or not,
									// before the next field is cut.
									ich += fmt.Taille;
									// An error line is written whenever the case set a message,
									// including for optional fields that are then kept.
									this.AjouterErreur(ref swErr, sEnrFic, errcode, errmsg);

									// Only a failing mandatory field ends the scan; an optional
									// field that fails is still appended to the output with its
									// normalized text.
									if (!res && !fmt.Optionnel)
									{
										iscontinue = false;
										break;
									}
									else
									{
										AjouterEnregistrementSortie(ref sb, ResFmt);
									}
								}
								break;

							case "var":
								// In the variable part the error line carries the field's position
								// in this list (0, 1, 2 and so on) instead of errcode, so a bad
								// third field is reported as 2.
								double itrps = 0;
								foreach (Fmt fmt in fmtrps.LstFormatRPSVar)
								{
									string sChamp = sEnrFic.Substring(ich,fmt.Taille);
									sChamp = sChamp.ToUpper();
					
									bool res = false;
									string errmsg = string.Empty;

									switch (fmt.Nom)
									{
										case "NumeroLigne":
											sChamp = sChamp.Trim();
											ResFmt = sChamp.PadLeft(fmt.Taille);											
											res = Regex.IsMatch(sChamp, @"^\d{8}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroOrdre":
											sChamp = sChamp.Trim();
											ResFmt = sChamp.PadLeft(fmt.Taille);											
											// The order number must be exactly two digits once
											// trimmed, while the RPA variable part below takes a
											// single digit.
											res = Regex.IsMatch(sChamp, @"^\d{2}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "Das":
											// Same six-character cleanup as the principal
											// diagnostic: trailing plus signs become spaces before
											// the lookup in cim10psy.tab.
											sChamp = sChamp.Substring(0, 6);
											errcode=32;
											int iLen = 5;
											while (sChamp[iLen] == '+')
											{
												sChamp.Substring(iLen, 1).Replace('+', ' ');
												iLen--;
											}
											sChamp = sChamp.Substring(0, iLen + 1).PadRight(6).ToUpper();
											ResFmt = sChamp.PadRight(fmt.Taille);
											res = cf.ExistDiag(sChamp, this.ReferenceDir+"\\cim10psy.tab");
											if (!res)
											{
												errmsg = "\""+sChamp+"\""+"le diagnostic ou facteur associé n'appartient pas à la CIM-10 + extensions";
											}
											break;
											
										default:

											break;
									}
									ich += fmt.Taille;
									this.AjouterErreur(ref swErr, sEnrFic, itrps, errmsg);

									if (!res && !fmt.Optionnel)
									{
										iscontinue = false;
										break;
									}
									else
									{
										AjouterEnregistrementSortie(ref sb, ResFmt);
									}
									itrps++;
								}
								break;
							default:
								break;
						}
								
						break;

					case "rpa":
						// FormatRPA supplies the RPA field lists; the checks follow the RPS ones,
						// but with different format codes, care types and act fields.
						FormatRPA fmtrpa = new FormatRPA();
						switch (partie)
						{
							case "fixe":
								// s8 keeps the raw NaturePriseEnCharge value, so that LieuActe,
								// which comes later in the list, can be checked against it.
								string s8 = string.Empty;
								foreach (Fmt fmt in fmtrpa.LstFormatRPA)
								{
									string sChamp = sEnrFic.Substring(ich,fmt.Taille);
									sChamp = sChamp.ToUpper();
					
									bool res = false;
									string errmsg = string.Empty;

									switch (fmt.Nom)
									{
										case "NumeroLigne":
											sChamp = sChamp.Trim();
											errcode = 0;
											ResFmt = sChamp.PadLeft(fmt.Taille);
											res = Regex.IsMatch(sChamp, @"^\d{8}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroFinessJuridique":
											ResFmt = sChamp;
											errcode=1;
											res = Regex.IsMatch(sChamp, @"^(\d{2}|[2][AB])\d{7}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroFinessGeographique":
											ResFmt = sChamp;
											errcode=2;
											res = Regex.IsMatch(sChamp, @"^(\d{2}|[2][AB])\d{7}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroFormat":
											ResFmt = sChamp;
											errcode=3;
											// Only P06 or PA6 is accepted as the format code in
											// this part.
											res = Regex.IsMatch(sChamp, @"^(P06|PA6)$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "Ipp":
											sChamp = sChamp.Trim();
											ResFmt = sChamp.PadRight(fmt.Taille);
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=4;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^[0-9A-Z]{0,20}$");
												errcode=4.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "DateNaissancePatient":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=5;
											}
											else
											{
												res = Utils.CtlDatePsy(sChamp);
												errcode=5.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" incorrect";
											}
											break;

										case "SexePatient":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=6;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^[12]$");
												errcode=6.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "CodePostalResidence":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=7;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^(\d{2}|[2][AB])\d{3}$");
												errcode=7.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NaturePriseEnCharge":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=8;
											}
											else
											{
												// Only 30 or 31 is accepted as the care type here.
												res = Regex.IsMatch(sChamp, @"^(30|31)$");
												errcode=8.1;
											}
											s8 = sChamp;

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroUniteMedical":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=9;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^[0-9A-Z ]{4}$");
												errcode=9.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroSecteurDispositifIntersectoriel":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=10;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^(((\d{2}|[2][AB])[GIPZ][0-9A-Z ]{2})|([ ]{5})|((\d{2}|[2][AB])D00))$");
												errcode=10.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "DateActe":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=11;
											}
											else
											{
												res = false;
												try
												{
													DateTime.Parse(sChamp.Substring(0,2)+"/"+sChamp.Substring(2,2)+"/"+sChamp.Substring(4,4));
													res = true;
												}
												catch
												{
													res = false;
												}
												errcode=11.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" incorrect";
											}
											break;

										case "NatureActe":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=12;
											}
											else
											{
												res = Regex.IsMatch(sChamp, @"^[EDGAR]$");
												errcode=12.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "LieuActe":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=13;
											}
											else
											{
												// L followed by 01 to 10.
												res = Regex.IsMatch(sChamp, @"^L(0[1-9]|10)$");
												errcode=13.1;
											}
											// Cross-check with the care type: 30 allows only L01,
											// and 31 allows only L02 to L10. A mismatch overrides
											// the pattern result with code 8.2, so care type 31
											// with L01 fails as 8.2. For any other s8 the pattern
											// result stands.
											if (s8 == "30" && sChamp != "L01")
											{
												res = false;
												errcode=8.2;
											}
											else if (s8 == "31" && sChamp != "L02" && sChamp != "L03" && sChamp != "L04" && sChamp != "L05" && sChamp != "L06" && sChamp != "L07" && sChamp != "L08" && sChamp != "L09" && sChamp != "L10")
											{
												res = false;
												errcode=8.2;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "CategorieProfessionnelleIntervenant":
											ResFmt = sChamp;
											if (string.IsNullOrEmpty(sChamp.Trim()))
											{
												res = false;
												errcode=14;
											}
											else
											{
												// One letter out of M, I, P, A, R, E, S, X or Y.
												res = Regex.IsMatch(sChamp, @"^[MIPARESXY]$");
												errcode=14.1;
											}

											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NombreIntervenant":
											sChamp = sChamp.Trim();
											errcode=15;
											ResFmt = sChamp.PadLeft(fmt.Taille);
											// Exactly one digit after trimming, right-aligned in
											// ResFmt.
											res = Regex.IsMatch(sChamp, @"^\d{1}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "IndicateurActiviteLiberale":
											ResFmt = sChamp;
											errcode=16;
											// Either L or a space.
											res = Regex.IsMatch(sChamp, @"^[L ]$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "DpMotifPecPrincipal":
											sChamp = sChamp.Substring(0, 6);
											errcode=17;
											int iLen = 5;
											while (sChamp[iLen] == '+')
											{
												sChamp.Substring(iLen, 1).Replace('+', ' ');
												iLen--;
											}
											sChamp = sChamp.Substring(0, iLen + 1).PadRight(6).ToUpper();
											ResFmt = sChamp.PadRight(fmt.Taille);
											res = cf.ExistDiag(sChamp, this.ReferenceDir+"\\cim10psy.tab");
											if (!res)
											{
												errmsg = "\""+sChamp+"\""+"le diagnostic principal ou motif de prise en charge principale n'appartient pas à la CIM-10 + extensions";
											}
											break;
										case "NombreDiagnosticFacteurAssocie":
											sChamp = sChamp.Trim();
											errcode=18;
											ResFmt = sChamp.PadLeft(fmt.Taille);
											// Unlike the RPS record, only a single digit is
											// allowed here.
											res = Regex.IsMatch(sChamp, @"^\d{1}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;
											
										default:

											break;
									}
									ich += fmt.Taille;
									this.AjouterErreur(ref swErr, sEnrFic, errcode, errmsg);

									if (!res && !fmt.Optionnel)
									{
										iscontinue = false;
										break;
									}
									else
									{
										AjouterEnregistrementSortie(ref sb, ResFmt);
									}
								}
								break;

							case "var":
								// As in the RPS variable part, error lines carry the field's
								// position in this list, not errcode.
								double itrpa = 0;
								foreach (Fmt fmt in fmtrpa.LstFormatRPAVar)
								{
									string sChamp = sEnrFic.Substring(ich , fmt.Taille);
									sChamp = sChamp.ToUpper();
					
									bool res = false;
									string errmsg = string.Empty;

									switch (fmt.Nom)
									{
										case "NumeroLigne":
											sChamp = sChamp.Trim();
											ResFmt = sChamp.PadLeft(fmt.Taille);											
											res = Regex.IsMatch(sChamp, @"^\d{8}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "NumeroOrdre":
											sChamp = sChamp.Trim();
											ResFmt = sChamp.PadLeft(fmt.Taille);											
											res = Regex.IsMatch(sChamp, @"^\d{1}$");
											if (!res)
											{
												errmsg = "\""+sChamp+"\" n'est pas conforme au format.";
											}
											break;

										case "Das":
											sChamp = sChamp.Substring(0, 6);
											errcode=19;
											int iLen = 5;
											while (sChamp[iLen] == '+')
											{
												sChamp.Substring(iLen, 1).Replace('+', ' ');
												iLen--;
											}
											sChamp = sChamp.Substring(0, iLen + 1).PadRight(6).ToUpper();
											ResFmt = sChamp.PadRight(fmt.Taille);
											res = cf.ExistDiag(sChamp, this.ReferenceDir+"\\cim10psy.tab");
											if (!res)
											{
												errmsg = "\""+sChamp+"\""+"le diagnostic ou facteur associé n'appartient pas à la CIM-10 + extensions";
											}
											break;
											
										default:

											break;
									}
									ich += fmt.Taille;
									this.AjouterErreur(ref swErr, sEnrFic, itrpa, errmsg);

									if (!res && !fmt.Optionnel)
									{
										iscontinue = false;
										break;
									}
									else
									{
										AjouterEnregistrementSortie(ref sb, ResFmt);
									}
									itrpa++;
								}
								break;
							default:
								break;
						}
						break;
					default:
						break;
				}
				#endregion

				// The collected output replaces the last field value. For a stopped record it
				// holds only the fields before the failure, and ValidFic does not write it.
				ResFmt = sb.ToString();
				sb = null;
				
				return(iscontinue);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Writes a line only when ErrMessage is not empty: the first eight characters of the
		/// record, a pipe, and the number as the writer formats it, e.g. 00000012|5.1, with the
		/// decimal separator taken from the current culture.
		/// </summary>
		private void AjouterErreur(ref StreamWriter swErr, string sEnrFic, double numeroerreur, string ErrMessage)
		{
			if (string.Compare( ErrMessage, string.Empty) != 0)
			{
				swErr.WriteLine("{0}|{1}", sEnrFic.Substring(0,8), numeroerreur);
			}
		}

		/// <summary>
		/// Fields are joined without separators, so each output field keeps its position as long as
		/// its ResFmt is as wide as the field.
		/// </summary>
		private void AjouterEnregistrementSortie(ref StringBuilder sEnrSor, string ResFmt)
		{
			sEnrSor.Append(ResFmt);
		}

		/// <summary>
		/// Checks one value against an entry from the XML layout. It aligns the value by cadrage
		/// into ResFmt, runs the control chosen by TypeCtl, sets fmt.ErrMessage on failure, and
		/// returns true when the check passes or the field is optional. The natif/any case and
		/// unknown control kinds return early, without the optional rule or the default message.
		/// </summary>
		private bool CtlChamp(string sChpATester, CChampFmtFic fmt)
		{
			string sChamp = string.Empty;
			bool res = true;
			fmt.ErrMessage = string.Empty;

			switch (fmt.Cadrage)
			{
				// exact keeps the value as it is. droite trims it and right-aligns it to the field
				// width, gauche trims it and left-aligns it, so " AB " in a five-wide field
				// becomes "   AB" or "AB   ".
				case "exact":
					sChamp = sChpATester.ToUpper();
					this.ResFmt = sChamp;
					break;
				case "droite":
					sChamp = sChpATester.Trim().ToUpper();
					this.ResFmt = sChamp.PadLeft(fmt.Taille);
					break;
				case "gauche":
					sChamp = sChpATester.Trim().ToUpper();
					this.ResFmt = sChamp.PadRight(fmt.Taille);
					break;
				default:
					sChamp = sChpATester.ToUpper();
					this.ResFmt = sChamp;
					break;
			}

			// sChp is the aligned value used by the diagnostic and custom checks, while the date,
			// regex and ref checks use sChamp, which is trimmed for droite and gauche.
			string sChp = this.ResFmt;
			
			switch (fmt.TypeCtl)
			{
				case "natif":
					switch (fmt.RefCtl)
					{
						case "any":
							return true;
						// Same DD/MM/YYYY parse as in ValidFmtEnr; a value too short for the
						// substrings throws, and the catch turns that into a failure too.
						case "date":
							try
							{
								DateTime.Parse(sChamp.Substring(0,2)+"/"+sChamp.Substring(2,2)+"/"+sChamp.Substring(4,4));
							}
							catch
							{
								res = false;
							}
							break;
						default:
							this.MsgErr = "Type référence contrôle inconnu.";
							return false;
					}

					break;
				case "ControlDiag":
					// When taillectl is set, the value is cut to that length, and trailing plus
					// signs, scanned back from the sixth character, become spaces before the
					// lookup in ReferenceDir; the cleaned code, padded to the field width,
					// replaces ResFmt.
					if (fmt.TailleRefCtl != -1)
					{
						sChp = sChp.Substring(0, fmt.TailleRefCtl);
						int iLen = 5;
						while (sChp[iLen] == '+')
						{
							sChp.Substring(iLen, 1).Replace('+', ' ');
							iLen--;
						}
						sChp = sChp.Substring(0, iLen + 1).PadRight(fmt.TailleRefCtl).ToUpper();
						this.ResFmt = sChp.PadRight(fmt.Taille);
					}

					res = this.cf.ExistDiag(sChp, this.ReferenceDir+"\\"+fmt.RefCtl);
					break;
				case "custom":
					string[] tableauinfos = null;
					try
					{
						// A new instance of the helper's runtime type is created by reflection, so
						// the called method does not see any per-instance state held by cf.
						Type cfTyp = cf.GetType();
						Object cfClass = cfTyp.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, null, null);
						// RefCtl holds a method name, optionally followed by a pipe and a
						// reference file name. ExistDiag receives the value and the file path; any
						// other method receives the value alone and must return a bool.
						tableauinfos = fmt.RefCtl.Split("|".ToCharArray());

						if (String.Compare(tableauinfos[0].Trim(), "ExistDiag") == 0)
						{
							if (fmt.TailleRefCtl != -1)
							{
								sChp = sChp.Substring(0, fmt.TailleRefCtl);
								int iLen = 5;
								while (sChp[iLen] == '+')
								{
									sChp.Substring(iLen, 1).Replace('+', ' ');
									iLen--;
								}
								sChp = sChp.Substring(0, iLen + 1).PadRight(fmt.TailleRefCtl).ToUpper();
								this.ResFmt = sChp.PadRight(fmt.Taille);
							}
							res = (bool)cfTyp.InvokeMember("ExistDiag", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, cfClass, new object[2]{sChp, this.ReferenceDir+"\\"+tableauinfos[1].Trim()});
						}
						else
						{
							res = (bool)cfTyp.InvokeMember(tableauinfos[0], System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, cfClass, new object[1]{sChp});
						}
					}
					catch
					{
						// Any failure while calling by reflection, such as a missing method or a
						// result that is not a bool, becomes a plain Exception naming the
						// requested method.
						throw new Exception("CustomFonction : "+tableauinfos[0]);
					}

					break;
				case "regex":
					// RefCtl is the pattern itself, and the message quotes the original, unaligned
					// value.
					res = Regex.IsMatch(sChamp, fmt.RefCtl);
					if (!res)
					{
						fmt.ErrMessage = "\""+sChpATester+"\" n'est pas conforme au format.";
					}
					break;
				case "ref":
					// A missing reference file is not treated as a validation failure: MsgErr is
					// set and FileNotFoundException is thrown.
					if (File.Exists(ReferenceDir+"\\"+fmt.RefCtl))
					{
						if (fmt.TailleRefCtl != -1)
						{
							// With taillectl set, only that many leading characters are compared,
							// so taillectl 3 and ABC12 looks up ABC. A value shorter than
							// taillectl fails without reading the file.
							if (sChamp.Length >= fmt.TailleRefCtl)
								res = IsValDansRef(sChamp.Substring(0, fmt.TailleRefCtl).Trim(), ReferenceDir+"\\"+fmt.RefCtl, fmt.TailleRefCtl);
							else
								res = false;
						}
						else
							res = IsValDansRef(sChamp.Trim(), ReferenceDir+"\\"+fmt.RefCtl);
			
						if (!res)
						{
							fmt.ErrMessage = "\""+sChpATester+"\" n'est pas une valeur autorisée.";
						}
					}
					else
					{
						this.MsgErr = "Fichier de reférences ("+ReferenceDir+"\\"+fmt.RefCtl+") introuvable.";
						throw new FileNotFoundException("Fichier de référence ["+ReferenceDir+"\\"+fmt.RefCtl+"] introuvable.");
					}
					break;
				default:
					this.MsgErr = "Type de contrôle inconnu.";
					return false;
			}

			// Supplies a generic message when a failing check set none of its own.
			if (!res && string.Compare(fmt.ErrMessage, string.Empty) == 0)
			{
				fmt.ErrMessage = "Format incorrect.";
			}

			// An optional field returns true even on failure, but its ErrMessage stays set for the
			// caller.
			return (res || fmt.Optionnel);
		}

		/// <summary>
		/// Returns field iNoChp of sEnr by adding up the widths of the fields before it; with
		/// widths 8, 9 and 9, field 2 starts at 17 and is 9 characters long.
		/// </summary>
		private string RecupChp(string sEnr, int iNoChp, ArrayList aFmtFic)
		{
			int iDeb = 0;
			
			for (int i = 0; i<iNoChp; i++)
			{
				iDeb += ((CChampFmtFic)aFmtFic[i]).Taille;
			}

			return sEnr.Substring(iDeb, ((CChampFmtFic)aFmtFic[iNoChp]).Taille);
		}

		/// <summary>
		/// Runs ValidFmtEnr on each line of FileToProcess, writing accepted records to ResultFile
		/// and error lines to ErrorFile, and returns false if any line failed. Every line is still
		/// processed after a failure, and type and partie are passed through unchanged.
		/// </summary>
		public bool ValidFic(string type, string partie)
		{
			string sEnrFic; 
			bool affret = true;
			bool bRetEnr = true;

			// A missing input is reported before the output files are created or truncated.
			if (!File.Exists(this.FileToProcess))
			{
				throw new FileNotFoundException();
			}

			// Both output files are truncated and rewritten in the system default encoding on each
			// call.
			using (StreamReader sr = new StreamReader(this.FileToProcess, System.Text.Encoding.Default))
			using (StreamWriter swres = new StreamWriter(this.ResultFile, false, System.Text.Encoding.Default))
			using (StreamWriter swerr = new StreamWriter(this.ErrorFile, false, System.Text.Encoding.Default))

			try
			{
				while ((sEnrFic = sr.ReadLine()) != null)
				{
					this.NbLu += 1;
					bRetEnr = this.ValidFmtEnr(sEnrFic, swerr, type, partie);
			
					if (bRetEnr)
					{
						this.NbOK += 1;
						swres.WriteLine( ResFmt );				
					}
					else
					{
						this.NbKO += 1;
					}

					// Once affret is false it stays false, so the result reports whether every
					// line passed.
					affret = (affret) ? bRetEnr : false;
				}

				return affret;
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				swerr.Close();
				swres.Close();
				sr.Close();
			}
		}


		/// <summary>
		/// Scans the XML reference file for code elements and stops at the first one whose trimmed
		/// text equals sValRech. The comparison is case-sensitive, and a file with no match returns
		/// false.
		/// </summary>
		private bool IsValDansRef(string sValRech, string sFicRef)
		{
			bool bres = false;
			StreamReader sr = new StreamReader(sFicRef, System.Text.Encoding.Default);
			XmlTextReader xml = new XmlTextReader(sr);
			xml.XmlResolver = null;
			
			while (!xml.EOF && !bres)
			{
				if (xml.MoveToContent() == XmlNodeType.Element && string.Compare(xml.Name, "code") == 0)
				{
					bres = (string.Compare(sValRech, xml.ReadElementString().Trim()) == 0);
				}
				else
					xml.Read();
			}

			xml.Close();
			sr.Close();
			
			return(bres);
		}

		/// <summary>
		/// Compares only the first tailleCtl characters, and a shorter value returns false without
		/// opening the file. Callers trim first, so with tailleCtl 3 the value "AB " becomes AB and
		/// fails even if AB is listed.
		/// </summary>
		private bool IsValDansRef(string sValRech, string sFicRef, int tailleCtl)
		{
			return (sValRech.Length >= tailleCtl) ? IsValDansRef(sValRech.Substring(0, tailleCtl), sFicRef) : false;
		}

		#endregion
	}
}
