using System.Data;

namespace VistaDB.Engine.Internal
{
    /// <summary>
    /// Represents a parameter to a Command object in ADO.NET, and optionally, 
    /// its mapping to a value in a common language runtime (CLR) type 
    /// contained in a System.Data.DataSet.
    /// </summary>
    internal interface IParameter
    {
        /// <summary>
        /// Gets or sets the value of the parameter.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Gets or sets the data type of the parameter.
        /// </summary>
        VistaDB.VistaDBType DataType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the 
        /// parameter is input-only, output-only, bidirectional, 
        /// or a stored procedure return value parameter.
        /// </summary>
        ParameterDirection Direction { get; set; }
    }
}
