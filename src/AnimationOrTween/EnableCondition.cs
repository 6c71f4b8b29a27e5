namespace AnimationOrTween {

// What to do before playing a forward animation on a disabled object
public enum EnableCondition
{
	/// <summary>
	/// DoNothing is 0, so an unset field leaves disabled objects disabled.
	/// </summary>
	DoNothing       = 0,
	EnableThenPlay  = 1,
}
}
