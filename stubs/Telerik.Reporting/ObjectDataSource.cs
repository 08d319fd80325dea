// Stand-in for Telerik Reporting's ObjectDataSource (commercial library, not available).
using System.Collections.Generic;

namespace Telerik.Reporting
{
    /// <summary>
    /// Rows got by calling a method: DataSource is the class (a Type or its full name), DataMember the method's
    /// name, Parameters its arguments ("=Parameters.x.Value" takes report parameter x).
    /// </summary>
    public class ObjectDataSource
    {
        public string Name { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public List<ObjectDataSourceParameter> Parameters { get; } = new List<ObjectDataSourceParameter>();
    }

    public class ObjectDataSourceParameter
    {
        public ObjectDataSourceParameter(string name, System.Type type, object value)
        {
            Name = name;
            Type = type;
            Value = value;
        }

        public string Name { get; set; }
        public System.Type Type { get; set; }
        public object Value { get; set; }
    }
}
