using System.Data;

namespace Quatevia.Pivoine.DAL
{
    /// <summary>
    /// Description d'une colonne chargée en base : nom (paramètre @Nom de la requête),
    /// taille dans l'enregistrement à largeur fixe, type, et suppression des blancs.
    /// </summary>
    public class Format
    {
        private string _nom;
        private int _taille;
        private DbType _type;
        private bool _trim;

        public Format(string nom, int taille, DbType type, bool trim)
        {
            _nom = nom;
            _taille = taille;
            _type = type;
            _trim = trim;
        }

        public string Nom
        {
            get { return _nom; }
        }

        public int Taille
        {
            get { return _taille; }
        }

        public DbType Type
        {
            get { return _type; }
        }

        public bool Trim
        {
            get { return _trim; }
        }
    }
}
