// Stand-in for Telerik Reporting's expression engine (Telerik.Reporting.Expressions) (commercial library,
// not available). A tiny evaluator of what the site's report definitions write: "=" followed by string
// literals ("..." or '...'), numbers, Fields.X, Parameters.x, Parameters.x.Value, joined with +.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace Telerik.Reporting.Expressions
{
    internal static class ExpressionEvaluator
    {
        /// <summary>
        /// The value of an item's Value: text that does not start with "=" is itself; an expression gives its
        /// value (one term: the term's own object; several: joined as text, numbers added); an expression
        /// outside this small grammar gives its own text.
        /// </summary>
        public static object Evaluate(object value, Report report, object row)
        {
            string text = value as string;
            if (text == null) return value;
            string trimmed = text.TrimStart();
            if (!trimmed.StartsWith("=", StringComparison.Ordinal)) return text;

            List<string> terms = Split(trimmed.Substring(1));
            if (terms == null) return text;
            object result = null;
            for (int i = 0; i < terms.Count; i++)
            {
                object term;
                if (!TryTerm(terms[i].Trim(), report, row, out term)) return text;
                result = i == 0 ? term : Add(result, term);
            }
            return result;
        }

        /// <summary>The text an item shows for a value (null and DBNull are empty).</summary>
        public static string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        /// <summary>A row's field: a DataRow / DataRowView column or a public property of an object; null if none.</summary>
        public static object Field(object row, string name)
        {
            if (row == null) return null;
            DataRowView view = row as DataRowView;
            DataRow dataRow = view != null ? view.Row : row as DataRow;
            if (dataRow != null)
                return dataRow.Table.Columns.Contains(name) ? dataRow[name] : null;
            Type type = row.GetType();
            PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                ?? type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(row, null) : null;
        }

        // Splits on + outside quotes; null when a quote is left open.
        private static List<string> Split(string body)
        {
            List<string> terms = new List<string>();
            int start = 0;
            char quote = '\0';
            for (int i = 0; i < body.Length; i++)
            {
                char c = body[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '"' || c == '\'') quote = c;
                else if (c == '+')
                {
                    terms.Add(body.Substring(start, i - start));
                    start = i + 1;
                }
            }
            if (quote != '\0') return null;
            terms.Add(body.Substring(start));
            return terms;
        }

        private static bool TryTerm(string term, Report report, object row, out object value)
        {
            value = null;
            if (term.Length == 0) return false;
            char first = term[0];
            if (first == '"' || first == '\'')
            {
                if (term.Length < 2 || term[term.Length - 1] != first) return false;
                value = term.Substring(1, term.Length - 2);
                return true;
            }
            decimal number;
            if (char.IsDigit(first) && decimal.TryParse(term, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                value = number;
                return true;
            }
            string[] parts = term.Split('.');
            for (int i = 0; i < parts.Length; i++) parts[i] = parts[i].Trim();
            if (parts.Length == 2 && parts[0] == "Fields" && IsName(parts[1]))
            {
                value = Field(row, parts[1]);
                return true;
            }
            if (parts[0] == "Parameters" && (parts.Length == 2 || (parts.Length == 3 && parts[2] == "Value")) && IsName(parts[1]))
            {
                ReportParameter parameter = report != null ? report.ReportParameters[parts[1]] : null;
                value = parameter != null ? parameter.Value : null;
                return true;
            }
            return false;
        }

        private static bool IsName(string name)
        {
            if (name.Length == 0 || char.IsDigit(name[0])) return false;
            foreach (char c in name)
                if (!char.IsLetterOrDigit(c) && c != '_') return false;
            return true;
        }

        private static object Add(object left, object right)
        {
            if (IsNumber(left) && IsNumber(right))
                return Convert.ToDecimal(left, CultureInfo.InvariantCulture) + Convert.ToDecimal(right, CultureInfo.InvariantCulture);
            return Format(left) + Format(right);
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is decimal || value is double || value is float;
        }
    }
}
