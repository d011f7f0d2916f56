// Remplaçant (stubs/) de la bibliothèque du fabricant Quatevia.Commun.ParametrageRepertoire pour PIVOINE :
// fournisseur de paramètres qui range les valeurs dans un fichier XML connu.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml;

namespace Quatevia.Commun.ParametrageRepertoire.Properties
{
    /// <summary>
    /// Fournisseur de paramètres : un fichier XML LocalApplicationData/ATIH/PIVOINE/user.config,
    /// un élément par paramètre, par ex. &lt;RepertoireTravail&gt;...&lt;/RepertoireTravail&gt;.
    /// C'est ce dossier PIVOINE que ParamRepertoire exporte et importe.
    /// </summary>
    public class FournisseurParametres : SettingsProvider
    {
        #region Constantes

        /// <summary>Nom du dossier de l'éditeur sous LocalApplicationData.</summary>
        internal const string DOSSIER_EDITEUR = "ATIH";

        /// <summary>Nom du dossier de l'application.</summary>
        internal const string DOSSIER_APPLICATION = "PIVOINE";

        /// <summary>Nom du fichier des paramètres.</summary>
        internal const string NOM_FICHIER = "user.config";

        private const string RACINE = "Parametrage";

        #endregion

        #region Propriétés

        private string _application = DOSSIER_APPLICATION;

        public override string ApplicationName
        {
            get { return _application; }
            set { _application = value; }
        }

        /// <summary>Chemin complet du fichier des paramètres.</summary>
        public static string CheminFichier
        {
            get
            {
                return Path.Combine(Path.Combine(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    DOSSIER_EDITEUR), DOSSIER_APPLICATION), NOM_FICHIER);
            }
        }

        #endregion

        #region Méthodes du fournisseur

        public override void Initialize(string name, NameValueCollection config)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = "FournisseurParametres";
            }
            base.Initialize(name, config);
        }

        /// <summary>
        /// Lit les valeurs dans le fichier ; un paramètre absent du fichier garde sa valeur par défaut.
        /// </summary>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection valeurs = new SettingsPropertyValueCollection();
            XmlDocument doc = LireFichier();

            foreach (SettingsProperty propriete in collection)
            {
                SettingsPropertyValue valeur = new SettingsPropertyValue(propriete);
                valeur.IsDirty = false;

                XmlNode noeud = doc == null ? null : doc.DocumentElement.SelectSingleNode(propriete.Name);
                if (noeud != null)
                {
                    valeur.SerializedValue = noeud.InnerText;
                }
                else
                {
                    valeur.SerializedValue = propriete.DefaultValue;
                }
                valeurs.Add(valeur);
            }

            return valeurs;
        }

        /// <summary>
        /// Écrit toutes les valeurs dans le fichier (le dossier est créé au besoin).
        /// </summary>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            XmlDocument doc = LireFichier();
            if (doc == null)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement(RACINE));
            }

            foreach (SettingsPropertyValue valeur in collection)
            {
                XmlElement noeud = doc.DocumentElement.SelectSingleNode(valeur.Name) as XmlElement;
                if (noeud == null)
                {
                    noeud = doc.CreateElement(valeur.Name);
                    doc.DocumentElement.AppendChild(noeud);
                }
                object serialise = valeur.SerializedValue;
                string texte = serialise == null ? string.Empty : serialise.ToString();
                if (texte.Length > 0)
                {
                    noeud.InnerText = texte;
                }
                else
                {
                    // Élément vide <X /> : l'indentation n'y glisse pas de blancs
                    noeud.IsEmpty = true;
                }
                valeur.IsDirty = false;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(CheminFichier));
            doc.Save(CheminFichier);
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Charge le fichier des paramètres ; null s'il n'existe pas ou s'il est illisible.
        /// </summary>
        private static XmlDocument LireFichier()
        {
            if (!File.Exists(CheminFichier))
            {
                return null;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(CheminFichier);
                if (doc.DocumentElement == null)
                {
                    return null;
                }
                return doc;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        #endregion
    }
}
