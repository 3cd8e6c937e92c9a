using System.Collections.Generic;

namespace GARDENOR.MaxSign.HAL.Interface
{
    /// <summary>
    /// A controller, holding named extension values.
    /// </summary>
    public class Controller
    {
        public Dictionary<string, object> ExtensionValues { get; } = new Dictionary<string, object>();

        /// <summary>
        /// The extension value stored under the name, as T.
        /// </summary>
        public T GetExtensionValue<T>(string name)
        {
            return (T)ExtensionValues[name];
        }
    }
}
