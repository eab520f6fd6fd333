/*
 * Nested interface whose implementers expose a list of long values through a getter.
 */
using System.Collections.Generic;

namespace CybeZo
{
    public class iface
    {
        public interface ILongArrayPage
        {
            List<long> ParameterSelectedArray { get; }
        }  
    }
}
