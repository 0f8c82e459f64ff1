// Stand-in for the expression helpers of the maker's Asimov framework (Torritix.Asimov.FrameworkCore),
// which no registry serves.
using System;
using System.Linq.Expressions;

namespace Torritix.Asimov.FrameworkCore
{
    /// <summary>
    /// Helpers on objects.
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// Joins two predicates into one over the parameter of the first.
        /// </summary>
        public static class ExpressionOperator
        {
            /// <summary>
            /// A predicate that holds where both hold.
            /// </summary>
            public static Expression<Predicate<T>> And<T>(Expression<Predicate<T>> first, Expression<Predicate<T>> second)
            {
                return Expression.Lambda<Predicate<T>>(Expression.AndAlso(first.Body, Expression.Invoke(second, first.Parameters)), first.Parameters);
            }

            /// <summary>
            /// A predicate that holds where either holds.
            /// </summary>
            public static Expression<Predicate<T>> Or<T>(Expression<Predicate<T>> first, Expression<Predicate<T>> second)
            {
                return Expression.Lambda<Predicate<T>>(Expression.OrElse(first.Body, Expression.Invoke(second, first.Parameters)), first.Parameters);
            }
        }
    }
}
