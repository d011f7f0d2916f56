/*
 * Describes two fixed-width record layouts as ordered lists of field widths and names. Fmt holds
 * one field's width, name and optional flag. FormatRPS and FormatRPA expose their widths as public
 * int fields, and each constructor copies those values into a main list and a shorter variable
 * list. List order is field order, so the running sum of widths gives each field's start position.
 * NumeroFormat is the only main-list entry built as non-optional; every variable-list entry is
 * optional.
 */
using System.Collections.Generic;

namespace Quatevia.PIVOINE.Domaine
{
    /// <summary>
    /// One field of a layout: Taille is its width, Nom its name and Optionnel its optional flag.
    /// All three are settable, so any code holding a list can change an entry that is already
    /// stored in it.
    /// </summary>
    public class Fmt
    {
        private int _taille;
        private string _nom;
        private bool _optionnel;

        public Fmt(int taille, string nom, bool optionnel)
        {
            _taille = taille;
            _nom = nom;
            _optionnel = optionnel;
        }

        public bool Optionnel
        {
            get { return _optionnel; }
            set { _optionnel = value; }
        }

        public int Taille
        {
            get { return _taille; }
            set { _taille = value; }
        }

        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }
    }

    /// <summary>
    /// Layout for one record type. The public int fields hold the widths, and the constructor turns
    /// them into LstFormatRPS (32 entries) and LstFormatRPSVar (3 entries). Changing a width field
    /// after construction does not update either list, because each Fmt received its own copy of
    /// the int.
    /// </summary>
    public class FormatRPS
    {
        private List<Fmt> _lstFormatRPS = new List<Fmt>();
        private List<Fmt> _lstFormatRPSVar = new List<Fmt>();

        public int NumeroLigne = 8;
        public int NumeroFinessJuridique = 9;
        public int NumeroFinessGeographique = 9;
        public int NumeroFormat = 3;
        public int Ipp = 20;
        public int DateNaissancePatient = 8;
        public int SexePatient = 1;
        public int CodePostalResidence = 5;
        public int NaturePriseEnCharge = 2;
        public int NumeroSejour = 20;
        public int DateEntreeSejour = 8;
        public int ModeEntreeProvenanceSejour = 2;
        public int DateSortieSejour = 8;
        public int ModeSortieDestinationSejour = 2;
        public int NumeroUniteMedical = 4;
        public int NumeroSecteurDispositifIntersectoriel = 5;
        public int ModeLegalSejour = 1;
        public int IndicateurSequence = 1;
        public int DateDebutSequence = 8;
        public int DateFinSequence = 8;
        public int NombreJourPresence = 3;
        public int NombreDemiJourneePresence = 3;
        public int NombreJourIsolementTherapeutique = 3;
        public int ScoreDependanceHabillage = 1;
        public int ScoreDependanceDeplacement = 1;
        public int ScoreDependanceAlimentation = 1;
        public int ScoreDependanceContinence = 1;
        public int ScoreDependanceComportement = 1;
        public int ScoreDependanceRelation = 1;
        public int IndicateurAccompagnementTherapeutique = 1;
        public int DPMotifPecPrincipal = 8;
        public int NombreDiagnosticFacteurAssocie = 2;

        /// <summary>
        /// NumeroOrdre and Das go only into the variable list, while NumeroLigne opens both lists.
        /// </summary>
        public int NumeroOrdre = 2;
        public int Das = 8;

        /// <summary>
        /// Returns the list itself, not a copy, so a caller that adds, removes or reorders entries
        /// changes the layout for every later reader of this instance.
        /// </summary>
        public List<Fmt> LstFormatRPS
        {
            get { return _lstFormatRPS; }
        }

        public List<Fmt> LstFormatRPSVar
        {
            get { return _lstFormatRPSVar; }
        }

        /// <summary>
        /// Field initializers run before this body, so the widths read here are the declared
        /// values. Summed in order, the 32 widths total 158; NumeroFormat starts after 8 + 9 + 9 =
        /// 26 and ends at 29.
        /// </summary>
        public FormatRPS()
        {
            _lstFormatRPS.Add(new Fmt(NumeroLigne, "NumeroLigne", true));
            _lstFormatRPS.Add(new Fmt(NumeroFinessGeographique, "NumeroFinessGeographique", true));
            _lstFormatRPS.Add(new Fmt(NumeroFinessJuridique, "NumeroFinessJuridique", true));
            _lstFormatRPS.Add(new Fmt(NumeroFormat, "NumeroFormat", false));
            _lstFormatRPS.Add(new Fmt(Ipp, "Ipp", true));
            _lstFormatRPS.Add(new Fmt(DateNaissancePatient, "DateNaissancePatient", true));
            _lstFormatRPS.Add(new Fmt(SexePatient, "SexePatient", true));
            _lstFormatRPS.Add(new Fmt(CodePostalResidence, "CodePostalResidence", true));
            _lstFormatRPS.Add(new Fmt(NaturePriseEnCharge, "NaturePriseEnCharge", true));
            _lstFormatRPS.Add(new Fmt(NumeroSejour, "NumeroSejour", true));
            _lstFormatRPS.Add(new Fmt(DateEntreeSejour, "DateEntreeSejour", true));
            _lstFormatRPS.Add(new Fmt(ModeEntreeProvenanceSejour, "ModeEntreeProvenanceSejour", true));
            _lstFormatRPS.Add(new Fmt(DateSortieSejour, "DateSortieSejour", true));
            _lstFormatRPS.Add(new Fmt(ModeSortieDestinationSejour, "ModeSortieDestinationSejour", true));
            _lstFormatRPS.Add(new Fmt(NumeroUniteMedical, "NumeroUniteMedical", true));
            _lstFormatRPS.Add(new Fmt(NumeroSecteurDispositifIntersectoriel, "NumeroSecteurDispositifIntersectoriel", true));
            _lstFormatRPS.Add(new Fmt(ModeLegalSejour, "ModeLegalSejour", true));
            _lstFormatRPS.Add(new Fmt(IndicateurSequence, "IndicateurSequence", true));
            _lstFormatRPS.Add(new Fmt(DateDebutSequence, "DateDebutSequence", true));
            _lstFormatRPS.Add(new Fmt(DateFinSequence, "DateFinSequence", true));
            _lstFormatRPS.Add(new Fmt(NombreJourPresence, "NombreJourPresence", true));
            _lstFormatRPS.Add(new Fmt(NombreDemiJourneePresence, "NombreDemiJourneePresence", true));
            _lstFormatRPS.Add(new Fmt(NombreJourIsolementTherapeutique, "NombreJourIsolementTherapeutique", true));
            _lstFormatRPS.Add(new Fmt(ScoreDependanceHabillage, "ScoreDependanceHabillage", true));
            _lstFormatRPS.Add(new Fmt(ScoreDependanceDeplacement, "ScoreDependanceDeplacement", true));
            _lstFormatRPS.Add(new Fmt(ScoreDependanceAlimentation, "ScoreDependanceAlimentation", true));
            _lstFormatRPS.Add(new Fmt(ScoreDependanceContinence, "ScoreDependanceContinence", true));
            _lstFormatRPS.Add(new Fmt(ScoreDependanceComportement, "ScoreDependanceComportement", true));
            _lstFormatRPS.Add(new Fmt(ScoreDependanceRelation, "ScoreDependanceRelation", true));
            _lstFormatRPS.Add(new Fmt(IndicateurAccompagnementTherapeutique, "IndicateurAccompagnementTherapeutique", true));
            _lstFormatRPS.Add(new Fmt(DPMotifPecPrincipal, "DPMotifPecPrincipal", true));
            _lstFormatRPS.Add(new Fmt(NombreDiagnosticFacteurAssocie, "NombreDiagnosticFacteurAssocie", true));

            // The variable list is NumeroLigne (8), NumeroOrdre (2) and Das (8), 18 in total.
            _lstFormatRPSVar.Add(new Fmt(NumeroLigne, "NumeroLigne", true));
            _lstFormatRPSVar.Add(new Fmt(NumeroOrdre, "NumeroOrdre", true));
            _lstFormatRPSVar.Add(new Fmt(Das, "Das", true));
        }
    }

    /// <summary>
    /// Built the same way as FormatRPS, but without the stay and sequence fields and with act
    /// fields instead. NombreDiagnosticFacteurAssocie and NumeroOrdre are 1 wide here, against 2 in
    /// FormatRPS.
    /// </summary>
    public class FormatRPA
    {
        private List<Fmt> _lstFormatRPA = new List<Fmt>();
        private List<Fmt> _lstFormatRPAvar = new List<Fmt>();

        public int NumeroLigne = 8;
        public int NumeroFinessJuridique = 9;
        public int NumeroFinessGeographique = 9;
        public int NumeroFormat = 3;
        public int Ipp = 20;
        public int DateNaissancePatient = 8;
        public int SexePatient = 1;
        public int CodePostalResidence = 5;
        public int NaturePriseEnCharge = 2;
        public int NumeroUniteMedical = 4;
        public int NumeroSecteurDispositifIntersectoriel = 5;
        public int DateActe = 8;
        public int NatureActe = 1;
        public int LieuActe = 3;
        public int CategorieProfessionnelleIntervenant = 1;
        public int NombreIntervenant = 1;
        public int IndicateurActiviteLiberale = 1;
        public int DpMotifPecPrincipal = 8;
        public int NombreDiagnosticFacteurAssocie = 1;
        public int NumeroOrdre = 1;
        public int Das = 8;
        /// <summary>
        /// As in FormatRPS, both lists are handed out by reference, so edits made through them
        /// affect this instance.
        /// </summary>
        public List<Fmt> LstFormatRPA
        {
            get { return _lstFormatRPA; }
        }
        public List<Fmt> LstFormatRPAVar
        {
            get { return _lstFormatRPAvar; }
        }

        /// <summary>
        /// The fields through NaturePriseEnCharge have the same widths as in FormatRPS and end at
        /// 65. DateActe then starts at 74, after NumeroUniteMedical (4) and
        /// NumeroSecteurDispositifIntersectoriel (5). The 19 entries total 98.
        /// </summary>
        public FormatRPA()
        {
            _lstFormatRPA.Add(new Fmt(NumeroLigne, "NumeroLigne", true));
            _lstFormatRPA.Add(new Fmt(NumeroFinessJuridique, "NumeroFinessJuridique", true));
            _lstFormatRPA.Add(new Fmt(NumeroFinessGeographique, "NumeroFinessGeographique", true));
            _lstFormatRPA.Add(new Fmt(NumeroFormat, "NumeroFormat", false));
            _lstFormatRPA.Add(new Fmt(Ipp, "Ipp", true));
            _lstFormatRPA.Add(new Fmt(DateNaissancePatient, "DateNaissancePatient", true));
            _lstFormatRPA.Add(new Fmt(SexePatient, "SexePatient", true));
            _lstFormatRPA.Add(new Fmt(CodePostalResidence, "CodePostalResidence", true));
            _lstFormatRPA.Add(new Fmt(NaturePriseEnCharge, "NaturePriseEnCharge", true));
            _lstFormatRPA.Add(new Fmt(NumeroUniteMedical, "NumeroUniteMedical", true));
            _lstFormatRPA.Add(new Fmt(NumeroSecteurDispositifIntersectoriel, "NumeroSecteurDispositifIntersectoriel", true));
            _lstFormatRPA.Add(new Fmt(DateActe, "DateActe", true));
            _lstFormatRPA.Add(new Fmt(NatureActe, "NatureActe", true));
            _lstFormatRPA.Add(new Fmt(LieuActe, "LieuActe", true));
            _lstFormatRPA.Add(new Fmt(CategorieProfessionnelleIntervenant, "CategorieProfessionnelleIntervenant", true));
            _lstFormatRPA.Add(new Fmt(NombreIntervenant, "NombreIntervenant", true));
            _lstFormatRPA.Add(new Fmt(IndicateurActiviteLiberale, "IndicateurActiviteLiberale", true));
            _lstFormatRPA.Add(new Fmt(DpMotifPecPrincipal, "DpMotifPecPrincipal", true));
            _lstFormatRPA.Add(new Fmt(NombreDiagnosticFacteurAssocie, "NombreDiagnosticFacteurAssocie", true));

            // The variable list is 8 + 1 + 8 = 17 in total, one less than in FormatRPS because
            // NumeroOrdre is 1 wide here.
            _lstFormatRPAvar.Add(new Fmt(NumeroLigne, "NumeroLigne", true));
            _lstFormatRPAvar.Add(new Fmt(NumeroOrdre, "NumeroOrdre", true));
            _lstFormatRPAvar.Add(new Fmt(Das, "Das", true));
        }
    }
}
