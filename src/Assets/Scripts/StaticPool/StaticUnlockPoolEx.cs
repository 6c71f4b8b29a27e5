/*
 * Finds the unlock row whose lv equals the given ship level.
 */
namespace Assets.Scripts.StaticPool
{
public class StaticUnlockPoolEx : StaticUnlockPool
{

    public StaticUnlockVo GetUnLockShipTipVo(int shipLV)
    {
        StaticUnlockVo vo = null;
        // The loop never breaks, so with duplicates the last match wins; no match returns null.
        foreach (StaticUnlockVo t in _datapool)
        {
            if (t.lv == shipLV)
            {
                vo = t;
            }
        }
        return vo;
    }

}
}
