/*
 * Shows one accumulated-score reward entry. It writes the point target and shows a finish mark
 * when the legion's score from the military manager has reached that target. It spawns a reward
 * icon grid under goPrpoPos, and reward_type decides how the grid is set up and where the reward
 * name comes from.
 */
using UnityEngine;
using JNDebugger;
using com.torlebex.xxjn.proto;

public class MilitaryIntegralItemPanel : MonoBehaviour
{
    /// 积分累积总数
    public UILabel labtotalNum;
    //完成状态 true 表示完成了
    public UISprite sprFinish;
    /// 物品名称
    public UILabel labProp;
    /// 数量
    public UILabel labPropNum;
    /// 显示物品Image
    public GameObject goPrpoPos;
    void Awake()
    {
        // Starts hidden. SetShowData can only switch it on, never back off.
        sprFinish.gameObject.SetActive(false);
    }
    /// <summary>
    /// 根据数据显示界面
    /// </summary>
    /// <param name="vo"></param>
	public void  SetShowData(CfgWarIntegralVo vo)
    {
        labtotalNum.text= vo.point.ToString();
        // A score equal to the target counts as finished; for example, score 500 against point 500
        // shows the mark.
        if (DataPool.Instance.mMilitaryManager.mainData.score >= vo.point)
        {
            sprFinish.gameObject.SetActive(true);
        }
        ConfigItemVo voVo;
        CfgShipEquipVo voEquip;
        // Each call spawns a fresh grid under goPrpoPos and leaves any earlier grid in place.
        BoxItemGrid grid = NGUITools.SpawnItemGrid(goPrpoPos).GetComponent<BoxItemGrid>();
        grid.collider.enabled = true;
        // 1 is gold, 2 is diamond, 3 is an item (drop type 0, name from the item config) and 4 is
        // equipment (drop type 3, name from the ship-equip config). Any other value leaves the
        // grid uninitialised and labProp unchanged.
        switch (vo.reward_type)
        {
            case 1://金币
                grid.InitModel(BoxRewardType.gold, vo.reward_type_number);
                labProp.text = GameTools.GetErrCodeText(1019);
            break;
            case 2://钻石
                grid.InitModel(BoxRewardType.diamond, vo.reward_type_number);
                labProp.text = GameTools.GetErrCodeText(1018);
            break;
            case 3://物品
                grid.InitModel(BoxRewardType.item, new ItemDrop() { type = 0, itemId = vo.reward_type_id, num = vo.reward_type_number });
                voVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(vo.reward_type_id);
                labProp.text = voVo.name;
                break;
            case 4://装备
                grid.InitModel(BoxRewardType.item, new ItemDrop() { type = 3, itemId = vo.reward_type_id, num = vo.reward_type_number });
                voEquip = StaticDataPool.Instance.configShipEquipPool.GetCfgShipEquipVo(vo.reward_type_id);
                labProp.text = voEquip.name;
                break;
        }
        // The amount is written whatever the reward type.
        labPropNum.text = vo.reward_type_number.ToString();
    }
    

  
}
