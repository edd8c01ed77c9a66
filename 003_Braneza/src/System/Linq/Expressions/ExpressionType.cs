/*
 * Six expression kinds, numbered from 0 for Constant through 5 for Unary in declaration order.
 */
namespace System.Linq.Expressions
{
    public enum ExpressionType
    {
        Constant,

        Call,

        Lambda,

        Parameter,

        MemberAccess,

        Unary
    }
}
