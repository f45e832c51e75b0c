/*
 * Lets any sequence run an action on each item in enumeration order; the sequence is enumerated
 * once, right away.
 */
using System;
using System.Collections.Generic;

namespace GisCore.Extensions.LinqExtension
{
    public static class EnumerableExtension
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }
    }
}
