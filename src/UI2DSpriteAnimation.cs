/// <summary>
/// The game's addition to UI2DSpriteAnimation: a signal when the frames have played through once.
/// </summary>
public partial class UI2DSpriteAnimation
{
    /// <summary>Raised when the first cycle since the animation was enabled ends.</summary>
    public Callback firstFinishSignal;

    partial void OnCycleFinished(int cycle)
    {
        if (cycle == 1 && firstFinishSignal != null) firstFinishSignal();
    }
}
