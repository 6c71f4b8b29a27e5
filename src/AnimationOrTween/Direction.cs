namespace AnimationOrTween {

// Whether the animation should be played forward or in reverse.
public enum Direction
{
	/// <summary>
	/// The sign gives the direction; Toggle is zero.
	/// </summary>
	Reverse = -1,
	Toggle  =  0,
	Forward =  1,
}
}
