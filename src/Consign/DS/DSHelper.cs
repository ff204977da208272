/*
 * Builds DataTables from a comma-separated column spec and adds them to a DataSet. The constant
 * strings are the shared specs for the consignment bill tables.
 */
using System;
using System.Data;

namespace Consign.DS
{
    /// <summary>Builds the tables of the typed DataSets from a column list: "Name" is a string,
    /// "Name:d" decimal, "Name:i" int, "Name:t" DateTime. The first column is the primary key.</summary>
    internal static class DSHelper
    {
        public static DataTable addTable(DataSet ds, DataTable table, string columns)
        {
            foreach (string col in columns.Split(','))
            {
                // For example, "Qty:d" splits into "Qty" and "d", while "Name" stays a one-part
                // string column.
                string[] p = col.Trim().Split(':');
                Type type = typeof(string);
                if (p.Length > 1)
                    type = p[1] == "d" ? typeof(decimal) : p[1] == "i" ? typeof(int) : typeof(DateTime);
                table.Columns.Add(p[0], type);
            }
            // The first listed column becomes the key, for example ConsABillMId in the ConsABillM
            // spec.
            table.PrimaryKey = new DataColumn[] { table.Columns[0] };
            // The table is added only after its columns exist. A DataSet that already has a table
            // with this name throws.
            ds.Tables.Add(table);
            return table;
        }

        public static DataTable addTable(DataSet ds, string tableName, string columns)
        {
            return addTable(ds, new DataTable(tableName), columns);
        }

        public const string ConsABillM = "ConsABillMId,VcTypeId,VcTypeSubId,LocId,PHId,Dt:t,TM:t,Pfix,Vcno:i,Sfix,BillNo,TrackNo,RefNo,SecId,AcmastId,AcHeadId,AcSubId,Mid,EntBy,ApprovedBy";
        public const string ConsABillAdd = "ConsABillAddId,ConsABillMId,Name,Remark,ConsRackId";
        public const string ConsRef_F = "ConsRef_FId,ConsABillMId,ConsRefMId,ConsItemId,RefNo,Qty:d,UnitId,TQty:d,TUnitId,MKRate:d,MKAmount:d,RatePer,Dt:t,ConsRackId,ABillNo,ABillDt:t,RentDays:i,RentAmt:d";
    }
}
