/*
 * Holds one process-wide, case-insensitive variable table that all callers share through the
 * static VarTable property.
 */
using System.ServiceModel;
using EVDADOR.Utils;

namespace EVDADOR
{
    public class Context
    {
        private static IgnoreCaseTable<object> varTable = new IgnoreCaseTable<object>();
        public static IgnoreCaseTable<object> VarTable
        {
            get
            {
                return varTable;
            }
        }
    }
}
