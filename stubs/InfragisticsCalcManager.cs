// Stand-in for Infragistics UltraWinCalcManager: evaluates the formulas the project uses
// (sum ([//grid/Table/Column]), column formulas such as [TQty]*[MkRate]: + - * / and parentheses)
// and keeps the target property (e.g. an editor's Value) current as the registered grids' data change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinCalcManager
{
    public class CalcSettings
    {
        internal UltraCalcManager manager;
        internal object target;
        private string formula;

        /// <summary>
        /// Alias is stored but never read in this stub, so formulas cannot refer to a control by
        /// its alias as they can with Infragistics.
        /// </summary>
        public string Alias { get; set; }
        public string PropertyName { get; set; }

        public string Formula
        {
            get { return formula; }
            set { formula = value; manager.recalc(); }
        }
    }

    public class UltraCalcManager : Component, ISupportInitialize
    {
        private Dictionary<object, CalcSettings> settings = new Dictionary<object, CalcSettings>();
        private List<UltraGrid> grids = new List<UltraGrid>();

        public UltraCalcManager(IContainer container)
        {
            container.Add(this);
        }

        public CalcSettings GetCalcSettings(object control)
        {
            CalcSettings cs;
            if (!settings.TryGetValue(control, out cs))
            {
                cs = new CalcSettings();
                cs.manager = this;
                cs.target = control;
                settings.Add(control, cs);
            }
            return cs;
        }

        internal void addGrid(UltraGrid grid)
        {
            if (!grids.Contains(grid)) grids.Add(grid);
            recalc();
        }

        internal void removeGrid(UltraGrid grid)
        {
            grids.Remove(grid);
        }

        internal void recalc()
        {
            foreach (CalcSettings cs in settings.Values)
            {
                if (string.IsNullOrEmpty(cs.Formula) || string.IsNullOrEmpty(cs.PropertyName)) continue;
                decimal result = FormulaEvaluator.evaluate(cs.Formula, resolveReference);
                PropertyInfo prop = cs.target.GetType().GetProperty(cs.PropertyName);
                if (prop == null) continue;
                object value = prop.PropertyType == typeof(object) ? (object)result : Convert.ChangeType(result, prop.PropertyType);
                object old = prop.GetValue(cs.target, null);
                if (!value.Equals(old)) prop.SetValue(cs.target, value, null);
            }
        }

        // [//gridName/BandKey/ColumnKey]: the column's values in the grid's rows
        private List<decimal> resolveReference(string reference)
        {
            List<decimal> values = new List<decimal>();
            string[] parts = reference.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2) return values;
            string gridName = parts[0];
            string columnName = parts[parts.Length - 1];
            foreach (UltraGrid grid in grids)
            {
                if (string.Compare(grid.Name, gridName, true) != 0) continue;
                DataTable table = grid.boundTable;
                if (table == null || !table.Columns.Contains(columnName)) continue;
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached) continue;
                    values.Add(FormulaEvaluator.toDecimal(row[columnName]));
                }
            }
            return values;
        }

        public void BeginInit() { }

        public void EndInit() { recalc(); }
    }

    internal class FormulaEvaluator
    {
        private string text;
        private int pos;
        private Func<string, List<decimal>> resolve;

        internal static decimal evaluate(string formula, Func<string, List<decimal>> resolve)
        {
            FormulaEvaluator ev = new FormulaEvaluator();
            ev.text = formula;
            ev.resolve = resolve;
            return ev.expression();
        }

        internal static decimal toDecimal(object value)
        {
            if (value == null || value == DBNull.Value) return 0;
            decimal d;
            if (value is string)
            {
                decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
                return d;
            }
            return Convert.ToDecimal(value);
        }

        private char peek()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
            return pos < text.Length ? text[pos] : '\0';
        }

        private decimal expression()
        {
            decimal value = term();
            for (char c = peek(); c == '+' || c == '-'; c = peek())
            {
                pos++;
                value = c == '+' ? value + term() : value - term();
            }
            return value;
        }

        private decimal term()
        {
            decimal value = factor();
            for (char c = peek(); c == '*' || c == '/'; c = peek())
            {
                pos++;
                decimal right = factor();
                // A zero divisor gives 0 in this stub, whereas the Infragistics calc engine yields
                // a division-by-zero error value.
                value = c == '*' ? value * right : (right == 0 ? 0 : value / right);
            }
            return value;
        }

        private decimal factor()
        {
            char c = peek();
            if (c == '-') { pos++; return -factor(); }
            if (c == '(')
            {
                pos++;
                decimal value = expression();
                if (peek() == ')') pos++;
                return value;
            }
            if (c == '[')
            {
                decimal sum = 0;
                foreach (decimal d in reference()) sum += d;
                return sum;
            }
            if (char.IsLetter(c))
            {
                int start = pos;
                while (pos < text.Length && char.IsLetter(text[pos])) pos++;
                string name = text.Substring(start, pos - start).ToLower();
                if (peek() != '(') throw new FormatException("Unknown name in formula: " + name);
                pos++;
                List<decimal> args = new List<decimal>();
                while (peek() != ')' && peek() != '\0')
                {
                    if (peek() == '[') args.AddRange(reference());
                    else args.Add(expression());
                    if (peek() == ',') pos++;
                }
                pos++;
                // Only sum is known here and any other function name throws, although the
                // Infragistics engine offers many more functions.
                if (name != "sum") throw new FormatException("Unknown function in formula: " + name);
                decimal total = 0;
                foreach (decimal d in args) total += d;
                return total;
            }
            int numStart = pos;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
            if (numStart == pos) throw new FormatException("Bad formula: " + text);
            return decimal.Parse(text.Substring(numStart, pos - numStart), CultureInfo.InvariantCulture);
        }

        private List<decimal> reference()
        {
            int end = text.IndexOf(']', pos);
            string name = text.Substring(pos + 1, end - pos - 1).Trim();
            pos = end + 1;
            return resolve(name);
        }
    }
}
