/*
 * Holds one record of named settings as read/write properties over private backing fields, with no
 * validation or logic, so callers fill it and read it back directly.
 */
namespace Quatevia.PIVOINE.SERVICE
{
    public class CChampFmtFic
    {
        public string NomChamp
        {
            get { return sNomChamp; }
            set { sNomChamp = value; }
        }
        /// <summary>
        /// The setter accepts any int, including zero and negative values.
        /// </summary>
        public int Taille
        {
            get { return iTaille; }
            set { iTaille = value; }
        }

        public string TypeCtl
        {
            get { return sTypeCtl; }
            set { sTypeCtl = value; }
        }

        public string RefCtl
        {
            get { return sRefCtl; }
            set { sRefCtl = value; }
        }
        public int TailleRefCtl
        { 
            get { return  iTailleRefCtl; }
            set { iTailleRefCtl = value;}
        }

        public string Cadrage
        {
            get { return sCadrage; }
            set { sCadrage = value; }
        }

        public bool Optionnel
        {
            get { return optionnel; }
            set {  optionnel = value;}
        }

        public string ErrMessage
        {
            get { return errmess; }
            set { errmess = value; }
        }

        /// <summary>
        /// String backing fields start empty, ints zero and the bool false, so unset string
        /// properties return empty rather than null, except ErrMessage.
        /// </summary>
        private string sNomChamp = string.Empty;
        private int iTaille;
        private string sTypeCtl = string.Empty;
        private string sRefCtl = string.Empty;
        private int iTailleRefCtl;
        private string sCadrage = string.Empty;
        private bool optionnel;
        /// <summary>
        /// This field is public and has no initializer, so it stays null until set, and writes made
        /// here or through ErrMessage reach the same value.
        /// </summary>
        public string errmess;
    }
}
