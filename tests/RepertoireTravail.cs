/*
 * Gives each test a private working directory laid out with the same subfolders the application
 * uses, with the reference files copied in. Building one also repoints the static RepTrav of Utils
 * and PivoineManager at it, so every later call writes there until another instance is built.
 * Dispose removes the whole tree.
 */
using System;
using System.IO;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Répertoire de travail temporaire, organisé comme celui que crée frmPivoine.InitDir
    /// (ref copié depuis l'installation), pointé par Utils et PivoineManager.
    /// </summary>
    public class RepertoireTravail : IDisposable
    {
        public readonly string Chemin;

        public RepertoireTravail()
        {
            // The GUID in "N" format is 32 hex digits with no hyphens, so concurrent instances
            // never share a folder.
            Chemin = Path.Combine(Path.GetTempPath(), "pivoine-test-" + Guid.NewGuid().ToString("N"));
            foreach (string rep in new[] { "wks", "log", "sys", "bd", "ref", "temp", "export", "sauvegarde", "doc" })
            {
                Directory.CreateDirectory(Path.Combine(Chemin, rep));
            }
            // Copies only the files at the top level of the installation ref folder; subfolders
            // are not copied.
            foreach (string fichier in Directory.GetFiles(Path.Combine(Installation, "ref")))
            {
                File.Copy(fichier, Path.Combine(Chemin, "ref", Path.GetFileName(fichier)));
            }
            // The folders and reference copies exist before the statics are repointed, so
            // ReConfigure already finds a complete layout.
            Utils.RepTrav = Chemin;
            PivoineManager.RepTrav = Chemin;
            PivoineManager.ReConfigure();
        }

        /// <summary>Répertoire des binaires de test (ref, donnees).</summary>
        public static string Installation
        {
            // The folder holding the test assembly, which the build is expected to fill with ref
            // and donnees.
            get { return Path.GetDirectoryName(typeof(RepertoireTravail).Assembly.Location); }
        }

        public static string Donnee(string nom)
        {
            return Path.Combine(Installation, "donnees", nom);
        }

        public string Fichier(string rep, string nom)
        {
            return Path.Combine(Chemin, rep, nom);
        }

        public void Dispose()
        {
            // Only IOException is swallowed, so a file still held open does not fail the test on
            // cleanup.
            try { Directory.Delete(Chemin, true); } catch (IOException) { }
        }
    }
}
