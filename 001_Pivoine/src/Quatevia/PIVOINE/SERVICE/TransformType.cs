/*
 * Turns rows given as positional lists of column values into RPS, RPA and VAR domain objects. Each
 * type has a list method that converts every row, in order, through the matching single-row
 * method. Columns are read by fixed index, so each row must hold its values in the expected column
 * order: at least 34 values for RPS, 19 for RPA and 3 for VAR. Date and integer columns are
 * converted only when they are not DBNull; otherwise the object keeps its own value. Any failure
 * is wrapped in a PivoineException, and one bad row aborts the whole list.
 */
using System;
using System.Collections.Generic;
using Quatevia.PIVOINE.Domaine;
using System.Runtime.CompilerServices;
using Quatevia.PIVOINE.COMMON;
using System.Collections;

namespace Quatevia.PIVOINE.SERVICE
{
    public class TransformType
    {
        #region Métodes RPS
        /// <summary>
        /// Stops at the first failing row and returns no partial list; that row's PivoineException
        /// is wrapped again, so the row error sits in the inner exception.
        /// </summary>
        public List<RPS> TransformIListEnListRPS(List<List<object>> liste)
        {
            List<RPS> ret = new List<RPS>();
            try
            {
                // Converts in list order, so result index i matches input row i.
                for (int i = 0; i < liste.Count; i++)
                {
                    ret.Add(TransformListEnRPS(liste[i]));
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "TransformIListEnListRPS");
            }
            return ret;
        }
        /// <summary>
        /// A row with fewer than 34 values throws when indexed; values beyond index 33 are ignored.
        /// </summary>
        public RPS TransformListEnRPS(IList list)
        {
            RPS ret = new RPS();
            try
            {
                // Nullable numeric and date columns are guarded because Convert.ToInt32 and
                // Convert.ToDateTime throw on DBNull; when the value is DBNull, the property is
                // simply not assigned.
                if (list[0] != DBNull.Value)
                {
                    ret.NoBs = Convert.ToInt32(list[0]);
                }
                // Text columns are not guarded: DBNull.ToString() yields an empty string, but a
                // null entry throws a NullReferenceException.
                ret.FinessJur = list[1].ToString();
                ret.FinessGeo = list[2].ToString();
                ret.NoFormat = list[3].ToString();
                ret.Ipp = list[4].ToString();
                if (list[5] != DBNull.Value)
                {
                    // A string value is parsed with the current culture, so the same date text can
                    // convert differently under another machine locale.
                    ret.DatNaiss = Convert.ToDateTime(list[5]);
                }
                ret.Sexe = list[6].ToString();
                ret.CodPost = list[7].ToString();
                ret.NatPec = list[8].ToString();
                ret.NoSej = list[9].ToString();
                if (list[10] != DBNull.Value)
                {
                    ret.DatEntSej = Convert.ToDateTime(list[10]);
                }
                ret.ModEnt = list[11].ToString();
                ret.Prov = list[12].ToString();
                if (list[13] != DBNull.Value)
                {
                    ret.DatSor = Convert.ToDateTime(list[13]);
                }
                ret.ModSor = list[14].ToString();
                ret.Dest = list[15].ToString();
                ret.Noum = list[16].ToString();
                ret.NoSecteur = list[17].ToString();
                ret.ModLegSej = list[18].ToString();
                ret.IndSoressai = list[19].ToString();
                if (list[20] != DBNull.Value)
                {
                    ret.DateDebSeq = Convert.ToDateTime(list[20]);
                }
                if (list[21] != DBNull.Value)
                {
                    ret.DateFinSeq = Convert.ToDateTime(list[21]);
                }
                if (list[22] != DBNull.Value)
                {
                    ret.NbJPres = Convert.ToInt32(list[22]);
                }
                if (list[23] != DBNull.Value)
                {
                    ret.NbEmjPres = Convert.ToInt32(list[23]);
                }
                if (list[24] != DBNull.Value)
                {
                    ret.NbjIsoThera = Convert.ToInt32(list[24]);
                }
                ret.AvQhab = list[25].ToString();
                ret.AvQLoco = list[26].ToString();
                ret.AvQAlim = list[27].ToString();
                ret.AvQConti = list[28].ToString();
                ret.AvQComport = list[29].ToString();
                ret.AvQRela = list[30].ToString();
                ret.IndaCompThera = list[31].ToString();
                ret.Dp = list[32].ToString();
                if (list[33] != DBNull.Value)
                {
                    ret.NbDiag = Convert.ToInt32(list[33]);
                }

                

                return ret;

            }
            catch (Exception e)
            {
                // The partly filled record's ToString() text is appended to the method name as
                // context.
                throw new PivoineException(e.Message, e, "TransformListEnRPS" + ret.ToString());
            }


        }
        #endregion

        #region Métodes RPA
        public List<RPA> TransformIListEnListRPA(List<List<object>> liste)
        {

            List<RPA> ret = new List<RPA>();

            try
            {

                for (int i = 0; i < liste.Count; i++)
                {
                    ret.Add(TransformListEnRPA(liste[i]));
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "TransformIListEnListRPA");
            }
            return ret;
        }
        /// <summary>
        /// Same scheme as TransformListEnRPS over 19 columns: a row with fewer values throws, and
        /// index 18 (NbDiag) is the last one read.
        /// </summary>
        public RPA TransformListEnRPA(IList list)
        {
            RPA ret = new RPA();

            try
            {
                if (list[0] != DBNull.Value)
                {
                    ret.NoBs = Convert.ToInt32(list[0]);
                }
                ret.FinessJur = list[1].ToString();
                ret.FinessGeo = list[2].ToString();
                ret.NoFormat = list[3].ToString();
                ret.Ipp = list[4].ToString();

                if (list[5] != DBNull.Value)
                {
                    ret.DateNaiss = Convert.ToDateTime(list[5]);
                }
                ret.Sexe = list[6].ToString();
                ret.CodPost = list[7].ToString();
                ret.NatPec = list[8].ToString();
                ret.Noum = list[9].ToString();
                ret.NoSecteur = list[10].ToString();
                if (list[11] != DBNull.Value)
                {
                    ret.DatAct = Convert.ToDateTime(list[11]);
                }
                ret.NaturAct = list[12].ToString();
                ret.LieuAct = list[13].ToString();
                ret.CatProFint = list[14].ToString();
                if (list[15] != DBNull.Value)
                {
                    ret.NbInterv = Convert.ToInt32(list[15]);
                }
                ret.InactivLib = list[16].ToString();
                ret.Dp = list[17].ToString();
                if (list[18] != DBNull.Value)
                {
                    ret.NbDiag = Convert.ToInt32(list[18]);
                }

                

                return ret;

            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, "TransformListEnRPA" + ret.ToString());
            }
        }

        #endregion

        #region Methodes Var
        /// <summary>
        /// Behaves like the RPS and RPA list methods: the first failing row aborts the whole
        /// conversion.
        /// </summary>
        public List<VAR> TransformIListEnlistVar(List<List<object>> liste)
        {

            List<VAR> ret = new List<VAR>();

            try
            {

                for (int i = 0; i < liste.Count; i++)
                {
                    ret.Add(TransformListEnVAR(liste[i]));
                }
               

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "TransformIListEnlistVar");
            }
            return ret;
        }
        public VAR TransformListEnVAR(IList list)
        {
            VAR ret = new VAR();

            try
            {
                // Unlike the other converters, NoBs has no DBNull check here, so a DBNull value
                // throws and is wrapped; a string value must hold an integer, or Convert throws a
                // FormatException.
                ret.NoBs = Convert.ToInt32(list[0]);
                ret.NoSeq = list[1].ToString();
                ret.Diag = list[2].ToString();

                return ret;

            }
            catch (Exception e)
            {
                // A row with fewer than 3 values also ends here, through the failed index access.
                throw new PivoineException(e.Message, e, "TransformListEnVAR" + ret.ToString());
            }


        }
        #endregion
    }

}
