using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// Tells a sheet reader what to do with an empty row: return no columns, return one empty
    /// column, skip it, or stop reading.
    /// </summary>
    public enum EmptyLineBehavior
    {
        /// <summary>
        /// No columns - the row is empty
        /// </summary>
        NoColumns,
        /// <summary>
        /// First column is empty string
        /// </summary>
        EmptyColumn,
        /// <summary>
        /// Skip empty lines
        /// </summary>
        Ignore,
        /// <summary>
        /// Interrupt reading process when empty line is found
        /// </summary>
        EndOfFile
    }
}
