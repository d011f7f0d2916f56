// Remplaçant (stubs/) de la bibliothèque du fabricant verifCRC pour PIVOINE :
// le programme ne l'appelle pas ; verifCRC.dll doit seulement être présente à côté
// de pivoine.exe, car ses octets entrent dans la signature d'intégrité (CalcCtlVersion).
using System;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
    /// <summary>
    /// Vérification de forme d'une ligne signée : la signature sur 8 caractères
    /// est portée par les colonnes 9 à 16 de la ligne.
    /// </summary>
    public static class VerifCRC
    {
        /// <summary>Vrai si la ligne porte la signature attendue en colonnes 9 à 16.</summary>
        public static bool VerifierLigne(string ligne, string signature)
        {
            if (ligne == null || signature == null || signature.Length != 8 || ligne.Length < 16)
                return false;
            return string.CompareOrdinal(ligne, 8, signature, 0, 8) == 0;
        }
    }
}
