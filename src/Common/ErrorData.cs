using System;
using System.Data;

namespace Common
{
    /// <summary>
    /// The messages a business class returns from insert/update/delete: table "ErrorData" (Responsetype, ErrorMsg).
    /// </summary>
    public class ErrorData : ErrorDataSet
    {
    }

    /// <summary>
    /// Holds the typed table; a class may not have a member of its own name, so ErrorData inherits it from here.
    /// </summary>
    public class ErrorDataSet : DataSet
    {
        private ErrorDataDataTable tableErrorData;

        public ErrorDataSet()
        {
            DataSetName = "ErrorData";
            tableErrorData = new ErrorDataDataTable();
            Tables.Add(tableErrorData);
        }

        public ErrorDataDataTable ErrorData
        {
            get { return tableErrorData; }
        }

        public class ErrorDataDataTable : DataTable
        {
            private DataColumn columnResponsetype;
            private DataColumn columnErrorMsg;

            public ErrorDataDataTable()
                : base("ErrorData")
            {
                columnResponsetype = Columns.Add("Responsetype", typeof(int));
                columnErrorMsg = Columns.Add("ErrorMsg", typeof(string));
            }

            public DataColumn ResponsetypeColumn
            {
                get { return columnResponsetype; }
            }

            public DataColumn ErrorMsgColumn
            {
                get { return columnErrorMsg; }
            }

            public DataRow AddErrorDataRow(int responsetype, string errorMsg)
            {
                return Rows.Add(responsetype, errorMsg);
            }
        }
    }
}
