/*
 * Treats two string key/value pairs as equal when their keys match, ignoring values, so set
 * operations deduplicate by key.
 */
using System.Collections.Generic;
public class CustomDictionnaryComparer : IEqualityComparer<KeyValuePair<string, string>>
{
    public bool Equals(KeyValuePair<string, string> x, KeyValuePair<string, string> y)
    {
        return x.Key.Equals(y.Key);
    }
    public int GetHashCode(KeyValuePair<string, string> obj)
    {
        return obj.Key.GetHashCode();
    }
}
