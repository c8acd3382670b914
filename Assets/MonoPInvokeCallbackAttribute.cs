using System;

/// <summary>
/// MonoPInvokeCallback is used to annotate static functions in managed code that need to be called back from native code.
/// This is required for Mono code used with iOS.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	/// <summary>
	/// Initializes a new instance of the <see cref="MonoPInvokeCallbackAttribute"/> class.
	/// </summary>
	/// <param name="type">Type.</param>
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}
