/*
 * Extension that reads a name from a lambda's expression tree, so callers can pass a parameter or
 * member name without writing a string literal.
 */
using System;
using System.Linq.Expressions;

namespace Cysalix.Proxy.Helper.Utils
{
    internal static class Member
    {
        public static string GetName<T>(this Expression<Func<T>> member)
        {
            if (member.Body is MemberExpression body)
            {
                return body.Member.Name;
            }

            if (member.Body is MethodCallExpression expression)
            {
                return expression.Method.Name;
            }

            // Any other body shape, such as a constant, yields null.
            return null;
        }
    }
}
