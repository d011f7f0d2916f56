/*
 * Splits a fixed-width text file into a "fixed" temp file and a "variable" temp file, for either
 * the RPA or the RPS kind of line. Each line is read once, its three-character version code is
 * checked against a whitelist, and the matching public DecouperRPx_<code> method is called by
 * reflection with the two open writers. Each decoder checks the line's length against a segment
 * count held inside the line, then writes the fixed part and each 8-character segment, every
 * output line prefixed by the source line number. FileToProcess and OutputDir must be set before
 * DecoupRPA or DecoupRPS is called, and the counters keep adding up across calls on one instance.
 */
using System;
using System.Text;
using System.IO;
using Quatevia.PIVOINE.COMMON;

namespace Quatevia.PIVOINE.SERVICE
{
    public class DecoupRIM
    {
        /// <summary>
        /// The version code sits at zero-based offset 18 and is 3 characters long, so a line must
        /// be at least 22 characters before its code is even read.
        /// </summary>
        private const int POS_VER = 18;
        private const int LG_VER = 3;
        /// <summary>
        /// Temp output names, one fixed and one variable file per kind, created in OutputDir and
        /// overwritten on every run.
        /// </summary>
        private const string FIX_RPS = "fix_rps.tmp.txt";
        private const string FIX_RPA = "fix_rpa.tmp.txt";
        private const string VAR_RPS = "var_rps.tmp.txt";
        private const string VAR_RPA = "var_rpa.tmp.txt";

        /// <summary>
        /// Only the constructor resets these counters. For each line fully handled, NbLu goes up
        /// once and exactly one of NbIgnore, NbOK or NbKO goes up once.
        /// </summary>
        private int nblu;
        private int nbok;
        private int nbignore;
        private int nbko;
        private string ficrim;
        private string outputdir;
        private string logfile;

        /// <summary>
        /// Version codes accepted per kind. Only a listed code is turned into a method name for
        /// reflection, so adding a code here needs a matching public DecouperRPx_&lt;code&gt;
        /// method.
        /// </summary>
        private string[] AUTHORIZED_RPS_FORMAT = {"P05", "PA5"};
        private string[] AUTHORIZED_RPA_FORMAT = {"P06", "PA6"};

        public DecoupRIM()
        {
            FileToProcess = string.Empty;
            NbLu = NbOK = NbKO = NbIgnore = 0;
        }

        public int NbLu
        {
            set { nblu = value; }
            get { return nblu; }
        }

        public int NbOK
        {
            set { nbok = value; }
            get { return nbok; }
        }

        public int NbIgnore
        {
            set { nbignore = value; }
            get { return nbignore; }
        }

        public int NbKO
        {
            set { nbko = value; }
            get { return nbko; }
        }

        public string FileToProcess
        {
            set { ficrim = value; }
            get { return ficrim; }
        }

        public string OutputDir
        {
            set { outputdir = value; }
            get { return outputdir; }
        }

        public string LogFile
        {
            set { logfile = value; }
            get { return logfile; }
        }

        /// <summary>
        /// Streams FileToProcess line by line into the RPA temp files. Blank lines are counted as
        /// ignored, short lines and unknown codes as KO, and every other line goes to its version's
        /// decoder.
        /// </summary>
        private void SplitRPA()
        {
            if (!System.IO.File.Exists(FileToProcess))
                throw new FileNotFoundException();

            if (!Directory.Exists(OutputDir))
                throw new System.IO.DirectoryNotFoundException();

            // File.Delete does not throw when the file is absent, and the writers below open with
            // append false, so any earlier output is replaced.
            File.Delete(OutputDir + "\\" + FIX_RPA);
            File.Delete(OutputDir + "\\" + VAR_RPA);
            using (StreamWriter swFix = new StreamWriter(OutputDir + "\\" + FIX_RPA, false, System.Text.Encoding.Default))
            using (StreamWriter swVar = new StreamWriter(OutputDir + "\\" + VAR_RPA, false, System.Text.Encoding.Default))
            using (StreamReader srRIM = new StreamReader(FileToProcess, System.Text.Encoding.Default))
            try
            {
                string VersionFormat = string.Empty;

                string rim = string.Empty;
                while ((rim = srRIM.ReadLine()) != null)
                {
                    NbLu++;
                    if (rim.Length == 0)
                    {
                        NbIgnore++;
                        continue;
                    }

                    // A line of exactly 21 characters fails this test even though it could hold
                    // the code.
                    if (rim.Length > (POS_VER + LG_VER))
                    {
                        // Uppercasing the code lets a lowercase code such as "pa6" match the
                        // whitelist.
                        VersionFormat = rim.Substring(POS_VER, LG_VER).ToUpper();
                        // The method name must match a public method exactly, for example
                        // "DecouperRPA_P06". An exception thrown inside it arrives here wrapped in
                        // a TargetInvocationException.
                        if (Array.IndexOf<string>(AUTHORIZED_RPA_FORMAT, VersionFormat) != -1)
                            this.GetType().InvokeMember("DecouperRPA_" + VersionFormat, System.Reflection.BindingFlags.InvokeMethod, null, this, new object[] {rim, swFix, swVar});
                        else
                        {
                            NbKO++;
                            // Each rejected line writes two log entries: the reason, then the
                            // 8-digit zero-padded line number and the raw text.
                            PivoineManager.EnregistrementErreurFormatRPA(Log.EFMTRPA_ERREUR_FORMAT_INCONNU);
                            PivoineManager.EnregistrementErreurFormatRPA(string.Format(Log.EFMTRPA_ERREUR_FORMAT_LIGNE, NbLu.ToString().PadLeft(8, '0'), rim));
                        }
                    }
                    else
                    {
                        NbKO++;
                        PivoineManager.EnregistrementErreurFormatRPA(Log.EFMTRPA_ERREUR_FORMAT_INCORRECT);
                        PivoineManager.EnregistrementErreurFormatRPA(string.Format(Log.EFMTRPA_ERREUR_FORMAT_LIGNE, NbLu.ToString().PadLeft(8, '0'), rim));
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one from a decoder, is rewrapped with the step name
                // "Split RPA".
                throw new PivoineException(e.Message, e, "Split RPA");
            }
            finally
            {
                srRIM.Close();
                swVar.Close();
                swFix.Close();
            }
        }

        /// <summary>
        /// Same flow as SplitRPA, but it uses the RPS temp files, the RPS whitelist, the
        /// DecouperRPS_ methods and the RPS log messages.
        /// </summary>
        private void SplitRPS()
        {
            if (!System.IO.File.Exists(FileToProcess))
                throw new FileNotFoundException();

            if (!Directory.Exists(OutputDir))
                throw new System.IO.DirectoryNotFoundException();

            File.Delete(OutputDir + "\\" + FIX_RPS);
            File.Delete(OutputDir + "\\" + VAR_RPS);
            using (StreamWriter swFix = new StreamWriter(OutputDir + "\\" + FIX_RPS, false, System.Text.Encoding.Default))
            using (StreamWriter swVar = new StreamWriter(OutputDir + "\\" + VAR_RPS, false, System.Text.Encoding.Default))
            using (StreamReader srRIM = new StreamReader(FileToProcess, System.Text.Encoding.Default))
            try
            {
                string VersionFormat = string.Empty;

                string rim = string.Empty;
                while ((rim = srRIM.ReadLine()) != null)
                {
                    NbLu++;
                    if (rim.Length == 0)
                    {
                        NbIgnore++;
                        continue;
                    }

                    if (rim.Length > (POS_VER + LG_VER))
                    {
                        VersionFormat = rim.Substring(POS_VER, LG_VER).ToUpper();
                        if (Array.IndexOf<string>(AUTHORIZED_RPS_FORMAT, VersionFormat) != -1)
                            this.GetType().InvokeMember("DecouperRPS_" + VersionFormat, System.Reflection.BindingFlags.InvokeMethod, null, this, new object[] { rim, swFix, swVar });
                        else
                        {
                            NbKO++;
                            PivoineManager.EnregistrementErreurFormatRPS(Log.EFMTRPS_ERREUR_FORMAT_INCONNU);
                            PivoineManager.EnregistrementErreurFormatRPS(string.Format(Log.EFMTRPS_LIGNE_ERREUR_FORMAT, NbLu.ToString().PadLeft(8, '0'), rim));
                        }
                    }
                    else
                    {
                        NbKO++;
                        PivoineManager.EnregistrementErreurFormatRPS(Log.EFMTRPS_ERREUR_FORMAT_INCORRECT);
                        PivoineManager.EnregistrementErreurFormatRPS(string.Format(Log.EFMTRPS_LIGNE_ERREUR_FORMAT, NbLu.ToString().PadLeft(8, '0'), rim));
                    }
                }
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, "Split RPS");
            }
            finally
            {
                srRIM.Close();
                swVar.Close();
                swFix.Close();
            }
        }

        /// <summary>
        /// An RPS line has a 150-character fixed part whose last two characters (offsets 148–149)
        /// give the count n of 8-character segments that follow. For example n = 3 requires a
        /// length of exactly 174.
        /// </summary>
        public void DecouperRPS_P05(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            try
            {
                if (rim.Length >= 150)
                {
                    int NbBilans = 0;
                    // A count that cannot be parsed is treated as 0, so such a line passes only if
                    // it is exactly 150 characters long.
                    try { NbBilans = Convert.ToInt32(rim.Substring(148, 2)); }
                    catch { NbBilans = 0; }

                    // A negative count such as "-1" gives an expected length below 150, which a
                    // line of this length never matches, so it lands in KO.
                    if (rim.Length == 150 + (NbBilans * 8))
                    {
                        NbOK++;
                        swFix.WriteLine("{0}{1}", NbLu.ToString().PadLeft(8, '0'), rim.Substring(0, 150).ToUpper());
                        for (int i = 0; i < NbBilans; i++)
                            swVar.WriteLine("{0}{1}{2}", NbLu.ToString().PadLeft(8, '0'), i.ToString().PadLeft(2, '0'), rim.Substring(150 + (i * 8), 8).ToUpper());
                    }
                    else
                    {
                        NbKO++;
                        PivoineManager.EnregistrementErreurFormatRPS(string.Format(Log.EFMTRPS_ERREUR_FORMAT, 150 + (NbBilans * 8), rim.Length));
                        PivoineManager.EnregistrementErreurFormatRPS(string.Format(Log.EFMTRPS_LIGNE_ERREUR_FORMAT, NbLu.ToString().PadLeft(8, '0'), rim));
                    }
                }
                else
                {
                    NbKO++;
                    PivoineManager.EnregistrementErreurFormatRPS(string.Format(Log.EFMTRPS_ERREUR_FORMAT_LONG_INF, 150));
                    PivoineManager.EnregistrementErreurFormatRPS(string.Format(Log.EFMTRPS_LIGNE_ERREUR_FORMAT, NbLu.ToString().PadLeft(8, '0'), rim));
                }
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, "Découpage RPS P05");
            }
        }

        /// <summary>
        /// PA5 lines share the P05 layout.
        /// </summary>
        public void DecouperRPS_PA5(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            DecouperRPS_P05(rim, swFix, swVar);
        }

        /// <summary>
        /// An RPA line has a 90-character fixed part whose final character (offset 89) is the
        /// segment count, so only 0 to 9 segments can be announced. For example a count of 2
        /// requires a length of exactly 106.
        /// </summary>
        public void DecouperRPA_P06(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            try
            {
                if (rim.Length >= 90)
                {
                    int NbBilans = 0;
                    // A non-digit count falls back to 0, so the line must then be exactly 90
                    // characters long.
                    try { NbBilans = Convert.ToInt32(rim.Substring(89,1)); }
                    catch { NbBilans = 0; }

                    if (rim.Length == 90 + (NbBilans * 8))
                    {
                        NbOK++;
                        swFix.WriteLine("{0}{1}", NbLu.ToString().PadLeft(8,'0'), rim.Substring(0, 90).ToUpper());
                        for (int i = 0; i < NbBilans; i++)
                            swVar.WriteLine("{0}{1}{2}", NbLu.ToString().PadLeft(8, '0'), i.ToString().PadLeft(1, '0'), rim.Substring(90 + (i * 8), 8).ToUpper());
                    }
                    else
                    {
                        NbKO++;
                        PivoineManager.EnregistrementErreurFormatRPA(string.Format(Log.EFMTRPA_ERREUR_FORMAT, 90 + (NbBilans * 8), rim.Length));
                        PivoineManager.EnregistrementErreurFormatRPA(string.Format(Log.EFMTRPA_ERREUR_FORMAT_LIGNE, NbLu.ToString().PadLeft(8, '0'), rim));
                    }
                }
                else
                {
                    NbKO++;
                    PivoineManager.EnregistrementErreurFormatRPA(string.Format(Log.EFMTRPA_ERREUR_FORMAT_LONGINCORRECT, 90));
                    PivoineManager.EnregistrementErreurFormatRPA(string.Format(Log.EFMTRPA_ERREUR_FORMAT_LIGNE, NbLu.ToString().PadLeft(8, '0'), rim));
                }
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, "Découpage RPA P06");
            }
        }

        /// <summary>
        /// PA6 lines share the P06 layout.
        /// </summary>
        public void DecouperRPA_PA6(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            DecouperRPA_P06(rim, swFix, swVar);
        }

        /// <summary>
        /// Public entry for the RPA split. Any failure, already wrapped once by SplitRPA, is
        /// wrapped again with the step name "Découpage des RAA".
        /// </summary>
        public void DecoupRPA()
        {
            try
            {
                SplitRPA();
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, "Découpage des RAA");
            }
        }

        /// <summary>
        /// Public entry for the RPS split, wrapping failures with the step name "Découpage des
        /// RPS".
        /// </summary>
        public void DecoupRPS()
        {
            try
            {
                SplitRPS();
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, "Découpage des RPS");
            }
        }
    }
}
