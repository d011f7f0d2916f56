/*
 * Holds CREATE INDEX statements as string constants, grouped in one nested class per table, for
 * other code to run against the database. Each constant is a complete statement that names its
 * index, its table and its single indexed column, so changing a table or column name means editing
 * the text here.
 */
using System;

namespace Quatevia.PIVOINE.SERVICE
{
    public class Cst
    {
        public class Index
        {
            public class ANO_HOSP
            {
                public const string idxAnoHospId = "CREATE INDEX idx_ANO_HOSP_IDAMIN ON ANO_HOSP(IDADMIN)";
            }
            public class HOSP_PMSI
            {
                public const string idxHospPmsiId = "CREATE INDEX idx_HOSP_PMSI_IDAMIN ON HOSP_PMSI(IDADMIN)";
                public const string idxHospPmsiNoSej = "CREATE INDEX idx_HOSP_PMSI_NOSEJ ON HOSP_PMSI(NOSEJ)";
            }
            public class INFOSEJ
            {
                public const string idxInfoSejNoSej = "CREATE INDEX idx_INFOSEJ_NOSEJ ON INFOSEJ(NOSEJ)";
            }
            public class TMPTABCOR
            {
                public const string idxTmpTabCorNoSej = "CREATE INDEX idx_TMPTABCOR_NOSEJ ON TMPTABCOR(NOSEJ)";
            }
            public class ANO_PMSI
            {
                public const string idxAnoPmsiNoSej = "CREATE INDEX idx_ANO_PMSI_NOSEJ ON ANO_PMSI(NOSEJ)";
            }

            public class RIM_FIX
            {
                public const string idxIPP = "CREATE INDEX idx_RIM_FIX_IPP ON RIM_FIX(IPP)";
                public const string idxDATNAISS = "CREATE INDEX idx_RIM_FIX_DATNAISS ON RIM_FIX(DATNAISS)";
                public const string idxDATENTSEJ = "CREATE INDEX idx_RIM_FIX_DATENTSEJ ON RIM_FIX(DATENTSEJ)";
                public const string idxDATDEBSEQ = "CREATE INDEX idx_RIM_FIX_DATDEBSEQ ON RIM_FIX(DATDEBSEQ)";
                public const string idxDATFINSEQ = "CREATE INDEX idx_RIM_FIX_DATFINSEQ ON RIM_FIX(DATFINSEQ)";
            }
            /// <summary>
            /// The index names in this class also start with idx_RIM_FIX_, even though they are
            /// built on RIM_FIX_ERR, so a new index name in either class must not repeat one
            /// already used in the other.
            /// </summary>
            public class RIM_FIX_ERR
            {
                public const string idxNOBS = "CREATE INDEX idx_RIM_FIX_NOBS ON RIM_FIX_ERR(NOBS)";
                public const string idxERRCOD = "CREATE INDEX idx_RIM_FIX_ERRCOD ON RIM_FIX_ERR(ERRCOD)";
            }
        }
    }
}
