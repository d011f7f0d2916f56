/*
 * Plain data classes with auto-properties and no behaviour; nothing here parses, checks or
 * converts a value. NoBs is the one property that all five classes have, always an int. RPS and
 * RPA share the identity and location fields, plus Dp and NbDiag. RPS adds stay and sequence dates
 * and counts, and RPA adds act fields.
 */
using System;

namespace Quatevia.PIVOINE.Domaine
{
    public class VAR
    {
        public int NoBs { get; set; }
        public string NoSeq { get; set; }
        public string Diag { get; set; }
    }

    /// <summary>
    /// ERR and VARERR have the same two int properties but are distinct types, so code written for
    /// one does not accept the other.
    /// </summary>
    public class ERR
    {
	    public int NoBs {get;set;}
		public int ErrCod {get;set;}
    }

    public class VARERR
    {
	    public int NoBs {get;set;}
		public int ErrCod {get;set;}
    }

    public class RPS
    {
	    public int NoBs {get;set;}
	    public string FinessJur {get;set;}
	    public string FinessGeo {get;set;}
	    public string NoFormat {get;set;}
	    public string Ipp {get;set;}
	    /// <summary>
	    /// DateTime is a non-nullable value type, so a date that is never set reads as
	    /// DateTime.MinValue, not null; the same holds for DatEntSej, DatSor, DateDebSeq and
	    /// DateFinSeq.
	    /// </summary>
	    public DateTime DatNaiss {get;set;}
	    public string Sexe {get;set;}
	    public string CodPost {get;set;}
	    public string NatPec {get;set;}
	    public string NoSej {get;set;}
	    public DateTime DatEntSej {get;set;}
	    public string ModEnt {get;set;}
	    public string Prov {get;set;}
	    public DateTime DatSor {get;set;}
	    public string ModSor {get;set;}
	    public string Dest {get;set;}
	    public string Noum {get;set;}
	    public string NoSecteur {get;set;}
	    public string ModLegSej {get;set;}
	    public string IndSoressai {get;set;}
	    public DateTime DateDebSeq {get;set;}
	    public DateTime DateFinSeq {get;set;}
	    public int NbJPres {get;set;}
	    public int NbEmjPres {get;set;}
	    public int NbjIsoThera {get;set;}
	    public string AvQhab {get;set;}
	    public string AvQLoco {get;set;}
	    public string AvQAlim {get;set;}
	    public string AvQConti {get;set;}
	    public string AvQComport {get;set;}
	    public string AvQRela {get;set;}
	    public string IndaCompThera {get;set;}
	    public string Dp {get;set;}
	    public int NbDiag {get;set;}
    }

    public class RPA
    {
        public int NoBs {get;set;}
	    public string FinessJur {get;set;}
	    public string FinessGeo {get;set;}
	    public string NoFormat {get;set;}
	    public string Ipp {get;set;}
	    /// <summary>
	    /// The birth date is DateNaiss here but DatNaiss in RPS, so mapping code keyed on property
	    /// names must use each spelling.
	    /// </summary>
	    public DateTime DateNaiss {get;set;}
	    public string Sexe {get;set;}
	    public string CodPost {get;set;}
	    public string NatPec {get;set;}
	    public string Noum {get;set;}
	    public string NoSecteur {get;set;}
	    public DateTime DatAct {get;set;}
	    public string NaturAct {get;set;}
	    public string LieuAct {get;set;}
	    public string CatProFint {get;set;}
	    public int NbInterv {get;set;}
	    public string InactivLib {get;set;}
	    public string Dp {get;set;}
	    public int NbDiag {get;set;}
    }
}
