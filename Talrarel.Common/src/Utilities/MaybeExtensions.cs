namespace Talrarel.Common.Utilities
{
	public static class MaybeExtensions
	{
		public static Maybe<T> ToMaybe<T>(this T source)
		{
			// Wraps any value through Maybe<T>.With; null gives an empty Maybe.
			return source == null ? Maybe<T>.None : Maybe<T>.With(source);
		}
	}
}
