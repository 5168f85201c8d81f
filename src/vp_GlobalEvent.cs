using UnityEngine;

/// <summary>
/// Parameterless delegate with no return value, used for jump callbacks.
/// </summary>
public delegate void JumpDelegate();

/// <summary>
/// use this delegate to define a method you want to be able to send
/// to the global callback event
/// </summary>
public delegate void vp_GlobalCallback();

/// <summary>
/// use this delegate to define a method with a return value of type R
/// that you want to be able to send to the global callback event
/// </summary>
public delegate R vp_GlobalCallbackReturn<R>();

/// <summary>
/// use this delegate to define a method with a return value of type R
/// that takes one argument of type T that you want to be able to send to
/// the global callback event
/// </summary>
public delegate R vp_GlobalCallbackReturn<T, R>(T arg1);

/// <summary>
/// use this delegate to define a method with a return value of type R
/// that takes two arguments (of types T and U) that you want to be able
/// to send to the global callback event
/// </summary>
public delegate R vp_GlobalCallbackReturn<T, U, R>(T arg1, U arg2);

/// <summary>
/// use this delegate to define a method with a return value of type R
/// that takes three arguments (of types T, U and V) that you want to be
/// able to send to the global callback event
/// </summary>
public delegate R vp_GlobalCallbackReturn<T, U, V, R>(T arg1, U arg2, V arg3);

/// <summary>
/// use this delegate to define a method that takes one argument of
/// type T that you want to be able to send to the global callback event
/// </summary>
public delegate void vp_GlobalCallback<T>(T arg1);

/// <summary>
/// use this delegate to define a method that takes two arguments
/// (of types T and U) that you want to be able to send to the global
/// callback event
/// </summary>
public delegate void vp_GlobalCallback<T, U>(T arg1, U arg2);

/// <summary>
/// use this delegate to define a method that takes three arguments
/// (of types T, U and V) that you want to be able to send to the global
/// callback event
/// </summary>
public delegate void vp_GlobalCallback<T, U, V>(T arg1, U arg2, V arg3);


/// <summary>
/// whether or not a callback requires a listener to be registered
/// </summary>
public enum vp_GlobalEventMode
{

	/// <summary>
	/// The default value, listed first so that it becomes 0.
	/// </summary>
	DONT_REQUIRE_LISTENER,
	REQUIRE_LISTENER

}

/// <summary>
/// options to control what conditions will be allowed when a message is
/// sent
/// </summary>
public enum vp_TargetEventOptions
{

	/// <summary>
	/// Values are powers of two so they can be combined as bit flags, for example RequireReceiver |
	/// IncludeInactive = 6.
	/// </summary>
	DontRequireReceiver = 1, // don't require a final receiver before sending
	RequireReceiver = 2, // require a final receiver to be found before sending
	IncludeInactive = 4 // allow sending to inactive objects

}
