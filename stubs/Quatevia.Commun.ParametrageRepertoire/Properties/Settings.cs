// Remplaçant (stubs/) de la bibliothèque du fabricant Quatevia.Commun.ParametrageRepertoire pour PIVOINE :
// paramètres utilisateur des répertoires de travail et de sauvegarde.
using System.Configuration;

namespace Quatevia.Commun.ParametrageRepertoire.Properties
{
    /// <summary>
    /// Paramètres utilisateur du paramétrage des répertoires.
    /// Ils sont rangés par <see cref="FournisseurParametres"/> dans
    /// LocalApplicationData/ATIH/PIVOINE/user.config.
    /// </summary>
    [SettingsProvider(typeof(FournisseurParametres))]
    public sealed class Settings : ApplicationSettingsBase
    {
        #region Instance par défaut

        private static Settings _defaut = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

        /// <summary>Instance partagée des paramètres.</summary>
        public static Settings Default
        {
            get { return _defaut; }
        }

        #endregion

        #region Paramètres

        /// <summary>Répertoire de travail choisi par l'utilisateur (vide : répertoire par défaut).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RepertoireTravail
        {
            get { return (string)this["RepertoireTravail"]; }
            set { this["RepertoireTravail"] = value; }
        }

        /// <summary>Répertoire de sauvegarde choisi par l'utilisateur (vide : répertoire par défaut).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RepertoireSauvegarde
        {
            get { return (string)this["RepertoireSauvegarde"]; }
            set { this["RepertoireSauvegarde"] = value; }
        }

        #endregion
    }
}
