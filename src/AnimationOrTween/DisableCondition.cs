namespace AnimationOrTween {

// Whether the animations will disable the objects at the end
public enum DisableCondition
{
	/// <summary>
	/// The sign matches Direction: negative for reverse, positive for forward.
	/// </summary>
	DisableAfterReverse = -1,
	DoNotDisable        =  0,
	DisableAfterForward =  1,
}
}
