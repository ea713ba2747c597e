using System;
using Renneno.RnB.OrmRaming;
using Renneno.CommonLib;
using System.Data.SqlServerCe;
using Renneno.RnB;
using Renneno.RnB.Common;


namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {

        /// <summary>
        /// Delegate for the cell hook
        /// </summary>
        /// <returns>Cell value</returns>
        public delegate string SetCellValue();
    }
}
