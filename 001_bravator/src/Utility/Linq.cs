/*
 * Adds paging helpers that wrap the PagedList constructors or apply Skip and Take, and a builder
 * that combines boolean expression trees into a single predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using PagedList;
namespace bravator.Utility
{
	/// <summary>
	/// Extensions for linq objects
	/// </summary>
	public static class LinqExtensions
	{
		public static IPagedList<T> ToPagedList<T>( this IQueryable<T> source, int pageIndex, int pageSize )
		{
			return new PagedList<T>( source, pageIndex, pageSize );
		}

		public static IPagedList<T> ToPagedList<T>( this IQueryable<T> source, int pageIndex, int pageSize, int totalCount )
		{
			return new PagedList<T>( source, pageIndex, pageSize, totalCount );
		}

		public static IPagedList<T> ToPagedList<T>( this IEnumerable<T> source, int pageIndex, int pageSize )
		{
			return new PagedList<T>( source, pageIndex, pageSize );
		}

		public static IPagedList<T> ToPagedList<T>( this IEnumerable<T> source, int pageIndex, int pageSize, int totalCount )
		{
			return new PagedList<T>( source, pageIndex, pageSize, totalCount );
		}

		/// <summary>
		/// skip counts rows, not pages; page 3 with 20 rows per page is Paginate(40, 20).
		/// </summary>
		public static IQueryable<T> Paginate<T>( this IQueryable<T> query, int skip, int take )
		{
			return query.Skip( skip ).Take( take );
		}
	}
	/// <summary>
	/// Seed with True before chaining And, or with False before chaining Or, so the seed does not
	/// decide the result; False&lt;T&gt;().Or(a).Or(b) yields f =&gt; false || a(f) || b(f).
	/// </summary>
	public static class PredicateBuilder
	{
		public static Expression<Func<T, bool>> True<T>()
		{
			ParameterExpression param = Expression.Parameter( typeof( T ), "f" );
			return Expression.Lambda<Func<T, bool>>( Expression.Constant( true ), new[] { param } );
		}

		public static Expression<Func<T, bool>> False<T>()
		{
			ParameterExpression param = Expression.Parameter( typeof( T ), "f" );
			return Expression.Lambda<Func<T, bool>>( Expression.Constant( false ), new[] { param } );
		}

		public static Expression<Func<T, bool>> Or<T>( this Expression<Func<T, bool>> expr1, Expression<Func<T, bool>> expr2 )
		{
			// expr2 is invoked with expr1's parameter so the combined lambda keeps a single
			// parameter; OrElse evaluates expr2 only when expr1 is false, and And below uses
			// AndAlso the same way.
			InvocationExpression invokedExpr = Expression.Invoke( expr2, expr1.Parameters.Cast<Expression>() );
			return Expression.Lambda<Func<T, bool>>( Expression.OrElse( expr1.Body, invokedExpr ), expr1.Parameters );
		}

		public static Expression<Func<T, bool>> And<T>( this Expression<Func<T, bool>> expr1, Expression<Func<T, bool>> expr2 )
		{
			InvocationExpression invokedExpr = Expression.Invoke( expr2, expr1.Parameters.Cast<Expression>() );
			return Expression.Lambda<Func<T, bool>>( Expression.AndAlso( expr1.Body, invokedExpr ), expr1.Parameters );
		}
	}
}
