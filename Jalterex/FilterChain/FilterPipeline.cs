/*
 * Holds the first filter of a chain and runs input through it, returning the input unchanged when
 * nothing is registered. Register appends a filter to the chain's tail and returns the pipeline,
 * so registrations can be written as one expression.
 */
using System;

namespace Jalterex.FilterChain
{
	public class FilterPipeline<T> : FilterBase<T>, IFilterChain<T>
	{
		private FilterBase<T> _root;

		#region IFilter<T> Members

		public override T Execute(T input)
		{
			T result;
			// For a value type T this null check never fires.
			if (input == null)
			{
				throw new System.ArgumentNullException("input");
			}
			if (_root != null)
			{
				result = _root.ExecuteInternal(input);
			}
			else
			{
				result = input;
			}
			return result;
		}

		#endregion

		#region IFilterChain<T> Members

		public virtual IFilterChain<T> Register(IFilter<T> filter)
		{
			if (filter == null)
			{
				throw new System.ArgumentNullException("input");
			}

			// Only FilterBase descendants can join, because chaining relies on their internal next
			// link; other IFilter implementations are rejected.
			FilterBase<T> chainFilter = filter as FilterBase<T>;
			if (chainFilter == null)
			{
				throw new System.ArgumentException("FilterPipeline.Register(IFilter<T>) requires FilterBase descendant.");
			}

			if (_root == null)
			{
				_root = chainFilter;
			}
			else
			{
				_root.Register(chainFilter);
			}

			return this;
		}
		#endregion




	}


}
