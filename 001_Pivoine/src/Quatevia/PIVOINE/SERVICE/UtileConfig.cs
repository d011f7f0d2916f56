using System;
using System.Xml;


namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Reads Parametre entries under UtileParametres from XML text. The constants are names of
    /// those entries.
    /// </summary>
    public class UtileConfig
    {
        public const string ComboMois = "ComboMois";
        public const string ComboAnnee = "ComboAnnee";
        public const string GroupeErreurCtls = "GroupeErreurCtls";

        private XmlDocument xmlDocConfig;

        /// <summary>
        /// charge le fichier de configuration dans le ML
        /// </summary>
        /// <param name="FichierConfig"></param>
        private void chargeFichierConfig(string FichierConfig)
        {
            try
            {
                // The argument is XML content, not a file path, since LoadXml parses the string
                // itself.
                this.xmlDocConfig = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched.
                this.xmlDocConfig.XmlResolver = null;
                this.xmlDocConfig.LoadXml(FichierConfig);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="FichierConfig">contenu XML du fichier de config</param>
        public UtileConfig(string FichierConfig)
        {
            this.chargeFichierConfig(FichierConfig);
        }

        /// <summary>
        /// retourne la valeur d'un élément de type DropDownList dans le fichier de config
        /// </summary>
        /// <param name="NomParam"></param>
        /// <returns></returns>
        public string GetValeur(string NomParam)
        { /// recherche la valeur dans le fichier de config
            if (this.xmlDocConfig != null)
            {
                XmlNode oNodeParametre = this.xmlDocConfig.SelectSingleNode("/UtileParametres/Parametre[@nom='" + NomParam + "']");
                // A matching node with no valeur attribute throws NullReferenceException here.
                if (oNodeParametre != null)
                    return oNodeParametre.Attributes["valeur"].Value;
            }
            // A missing entry yields "" rather than an error.
            return "";
        }


        /// <summary>
        /// retourne la valeur d'un élément de type GroupePanel dans le fichier de config
        /// </summary>
        /// <param name="NomParam"></param>
        public string[] GetGroupeValeur(string NomParam)
        {
            string[] arrErreurCtls = null;

            try
            {

                if (this.xmlDocConfig != null)
                {
                    XmlNode oNodeParametre = this.xmlDocConfig.SelectSingleNode("/UtileParametres/Parametre[@nom='" + NomParam + "']");
                    // Unlike GetValeur, a missing entry is an error here.
                    if (oNodeParametre == null)
                        throw new Exception(String.Format("Le noeud {0} dans le fichier UtilEPop.config n'existe pas", NomParam));

                    // ChildNodes counts every child node, comments and text included, so each one
                    // becomes an entry. A node with no children gives an empty array.
                    arrErreurCtls = new string[oNodeParametre.ChildNodes.Count];

                    int i = 0;
                    foreach (XmlNode XmlNoeud in oNodeParametre.ChildNodes)
                    {
                        arrErreurCtls[i++] = XmlNoeud.InnerText;
                    }
                    return arrErreurCtls;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return arrErreurCtls;
        }

        /// <summary>
        /// retourne la valeur d'un attribut d'un élément de type DropDownList dans le fichier de config
        /// </summary>
        /// <param name="CheminNoeud">Chemin du noeud contenant les noeuds d'items</param>
        /// <param name="ValeurCheminNoeud">Valeur du noeud contenant les noeuds d'items</param>
        /// <param name="NomAttributCherche">nom de l'attribut recherché</param>
        /// <returns></returns>
        public string RechercherAttributDansNoeud(string CheminNoeud, string ValeurCheminNoeud,
        string NomAttributCherche)
        {
            try
            {
                // CheminNoeud is relative to /UtileParametres.
                XmlNode ohXmlNoeudListeItem = this.xmlDocConfig.SelectSingleNode("/UtileParametres/" + CheminNoeud);
                if(ohXmlNoeudListeItem ==null)
                    return "";
                if (ohXmlNoeudListeItem.ChildNodes != null)
                {
                    foreach (XmlNode ohXmlItem in ohXmlNoeudListeItem.ChildNodes)
                    {
                        // The match ignores case through culture-sensitive ToLower. The first
                        // matching item that carries the attribute wins, and a match without the
                        // attribute is skipped.
                        if (ohXmlItem.InnerText.ToLower() == ValeurCheminNoeud.ToLower())
                        {
                            if (ohXmlItem.Attributes[NomAttributCherche] != null)
                                return ohXmlItem.Attributes[NomAttributCherche].Value;
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
