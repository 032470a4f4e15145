using System.Collections.Generic;
using System.Linq;

namespace TorsaNix.Utils
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The elements of either sequence that the other lacks (by Equals): empty when both hold
        /// the same elements, in any order.
        /// </summary>
        public static IEnumerable<T> Diff<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            return first.Where(x => !second.Contains(x)).Concat(second.Where(x => !first.Contains(x)));
        }
    }
}
