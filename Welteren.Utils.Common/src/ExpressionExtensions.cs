/*
 * Returns the member named by a lambda such as x => x.Name. A UnaryExpression body, such as a
 * Convert, is unwrapped first; any other body shape throws InvalidCastException.
 */
using System.Linq.Expressions;
using System.Reflection;

namespace Welteren.Utils.Common
{
    public static class ExpressionExtensions
    {
        public static MemberInfo GetMemberInfo(this Expression expression)
        {
            var lambda = (LambdaExpression) expression;

            var memberExpression =
                lambda.Body is UnaryExpression unaryExpression
                    ? (MemberExpression) unaryExpression.Operand
                    : (MemberExpression) lambda.Body;

            return memberExpression.Member;
        }
    }
}
