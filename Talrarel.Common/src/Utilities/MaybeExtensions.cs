namespace Talrarel.Common.Utilities
{
	public static class MaybeExtensions
	{
		public static Maybe<T> ToMaybe<T>(this T source)
		{
			// Wraps any value, including null, through Maybe<T>.With.
			return Maybe<T>.With(source);
		}
	}
}
