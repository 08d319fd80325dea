// Stand-in for Telerik Reporting's report processing (Telerik.Reporting.Processing) (commercial library,
// not available): turns a data source (an ObjectDataSource called through reflection, a DataTable, a DataSet,
// an IEnumerable) into the rows the viewer repeats sections and tables over.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Telerik.Reporting.Expressions;

namespace Telerik.Reporting.Processing
{
    /// <summary>One rendering of a report: its parameters and the rows of each data source, read once.</summary>
    internal class ReportRun
    {
        private readonly Dictionary<object, IList<object>> rowsBySource = new Dictionary<object, IList<object>>();

        public ReportRun(Report report)
        {
            Report = report;
        }

        public Report Report { get; }

        /// <summary>The rows of a data source; null when there is no data source.</summary>
        public IList<object> GetRows(object dataSource)
        {
            if (dataSource == null) return null;
            IList<object> rows;
            if (!rowsBySource.TryGetValue(dataSource, out rows))
            {
                ObjectDataSource objectDataSource = dataSource as ObjectDataSource;
                rows = ToRows(objectDataSource != null ? Call(objectDataSource) : dataSource);
                rowsBySource[dataSource] = rows;
            }
            return rows;
        }

        private static IList<object> ToRows(object data)
        {
            if (data == null) return new List<object>();
            DataSet dataSet = data as DataSet;
            if (dataSet != null) data = dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
            DataTable table = data as DataTable;
            if (table != null) return table.Rows.Cast<object>().ToList();
            IEnumerable sequence = data as IEnumerable;
            if (sequence != null && !(data is string)) return sequence.Cast<object>().ToList();
            return data == null ? new List<object>() : new List<object> { data };
        }

        private object Call(ObjectDataSource source)
        {
            object instance = null;
            Type type = source.DataSource as Type;
            string typeName = source.DataSource as string;
            if (typeName != null) type = FindType(typeName);
            else if (type == null && source.DataSource != null)
            {
                instance = source.DataSource;
                type = instance.GetType();
            }
            if (type == null)
                throw new InvalidOperationException("ObjectDataSource '" + source.Name + "': type '" + typeName + "' not found.");
            if (string.IsNullOrEmpty(source.DataMember))
                return instance ?? Activator.CreateInstance(type);

            MethodInfo method = FindMethod(type, source);
            ParameterInfo[] parameters = method.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                ObjectDataSourceParameter given = source.Parameters.FirstOrDefault(p => p.Name == parameters[i].Name)
                    ?? source.Parameters.FirstOrDefault(p => string.Equals(p.Name, parameters[i].Name, StringComparison.OrdinalIgnoreCase))
                    ?? source.Parameters[i];
                arguments[i] = ConvertTo(ExpressionEvaluator.Evaluate(given.Value, Report, null), parameters[i].ParameterType);
            }
            if (!method.IsStatic && instance == null) instance = Activator.CreateInstance(type);
            try
            {
                return method.Invoke(method.IsStatic ? null : instance, arguments);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // A public method named DataMember taking as many arguments as the source has parameters; one whose
        // argument names all match the parameters' names first.
        private static MethodInfo FindMethod(Type type, ObjectDataSource source)
        {
            MethodInfo[] candidates = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Where(m => m.Name == source.DataMember && m.GetParameters().Length == source.Parameters.Count)
                .ToArray();
            MethodInfo method = candidates.FirstOrDefault(m => m.GetParameters().All(p =>
                    source.Parameters.Any(s => string.Equals(s.Name, p.Name, StringComparison.OrdinalIgnoreCase))))
                ?? candidates.FirstOrDefault();
            if (method == null)
                throw new InvalidOperationException("ObjectDataSource '" + source.Name + "': no public method " + type.FullName + "."
                    + source.DataMember + " taking " + source.Parameters.Count + " argument(s).");
            return method;
        }

        private static Type FindType(string name)
        {
            Type type = Type.GetType(name, false);
            if (type != null) return type;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(name, false);
                if (type != null) return type;
            }
            return null;
        }

        private static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string && (string)value == "" && target != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (target.IsEnum)
                return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }
    }
}
