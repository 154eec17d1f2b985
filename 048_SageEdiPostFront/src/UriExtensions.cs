/*
 * Joins segments onto a URI, trimming slashes so each joint has one: base/ plus /x gives base/x.
 */
using System;
using System.Linq;

public static class UriExtensions
{
    public static Uri Append(this Uri uri, params string[] paths)
    {
        return new Uri(paths.Aggregate(uri.AbsoluteUri, 
                                       (current, path)=>string.Format("{0}/{1}",current.TrimEnd('/'),path.TrimStart('/'))));   
    }
}
