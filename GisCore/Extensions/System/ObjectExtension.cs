// Inside GisCore.Extensions, "System" names this namespace: the usings stay outside it.
using System;
using System.Linq.Expressions;

namespace GisCore.Extensions.System
{
    public static class ObjectExtension
    {
        /// <summary>
        /// Throws ArgumentNullException named after the member the expression reads:
        /// parent.ThrowIfNull(() => parent) names "parent".
        /// </summary>
        public static void ThrowIfNull<T>(this T value, Expression<Func<T>> expression)
        {
            if (value == null)
            {
                MemberExpression member = expression.Body as MemberExpression;
                throw new ArgumentNullException(member != null ? member.Member.Name : expression.Body.ToString());
            }
        }
    }
}
