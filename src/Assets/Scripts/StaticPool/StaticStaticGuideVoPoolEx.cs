/*
 * Builds arrLevelJumpToID from the inherited _datapool rows in order: whenever a row's OpenLevel
 * differs from the last one seen (0 on a new instance), its GoToId is appended.
 */
using System.Collections.Generic;

namespace Assets.Scripts.StaticPool
{
public class StaticStaticGuideVoPoolEx : StaticStaticGuideVoPool
{
    private int level = 0;
    public List<int> arrLevelJumpToID = new List<int>();

    public void AddJumpID()
    {
        for (int i = 0; i < _datapool.Count; i++)
        {
            if (_datapool[i].OpenLevel != this.level)
            {
                arrLevelJumpToID.Add(_datapool[i].GoToId);
                this.level = _datapool[i].OpenLevel;
            }
        }
    }
}

}
