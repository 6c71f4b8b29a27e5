/// <summary>
/// One day of the monthly sign-in: its config row and reward, and the states a day can show.
/// </summary>
public class SignInVo
{
    /// <summary>
    /// signCan: today's day, not yet signed; signIn: signed; signBu: can be signed late (make-up);
    /// signNo: not reachable yet.
    /// </summary>
    public enum SignInState
    {
        signCan,
        signIn,
        signBu,
        signNo,
    }

    public CfgSignInVo cfgSign;
    /// <summary>
    /// The reward as the reward grid takes it (BoxItemGrid.InitModel).
    /// </summary>
    public object reward;
}
