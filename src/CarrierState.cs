/*
 * Fills one side of the carrier-fire result view from ShipFightModel: name, level, portrait,
 * locked weapon count, outcome text, electronic-warfare debuffs, skill slots and energy. isSelf
 * picks the left or right ship data and mirrors the outcome text. It must be set before Start runs
 * initView, as CarrierBattleResultsPanel.InitData does. Debuff items are spawned into debuffGrid
 * later through a coroutine.
 */
using com.lorlatra.battlemodule;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarrierState : MonoBehaviour
{
    public bool isSelf = false;
    protected MotherShipData shipData;

    public UILabel carrierName;
    public UILabel carrierLevel;
    public UILabel battleState;
    public UILabel weaponDesNum;//武器锁定次数
    public UILabel draw;
    public GameObject goLose;
    public UI2DSprite carrierIcon = null;
    public UIGrid debuffGrid;
    [Header("原始能量")]
    public UILabel LabOldEnergy;
    [Header("当前能量")]
    public UILabel LabNewEnergy;
    [Header("能量组")]
    public GameObject goNEnergy;


    void Start()
    {
        // Hidden first; initView shows the energy group again only for the side that lost the fire
        // exchange.
        goNEnergy.SetActive(false);
        initView();
    }

    public void initView()
    {
        shipData = isSelf ? Singleton<ShipFightModel>.Instance.letfShipData : Singleton<ShipFightModel>.Instance.rightShipData;

        carrierName.text = shipData.shipName;
        carrierLevel.text=GameTools.GetReplaceStriing(GameTools.GetErrCodeText(501),new string[]{shipData.shipLevel.ToString()});

        GameTools.ShowMotherShipPicIcon(carrierIcon, shipData.shipId);

        int lockSkillNum = isSelf? Singleton<ShipFightModel>.Instance.selfShipLockSkillNum: Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum;
        // Caps the shown lock count at the skill count, e.g. 5 locks on a ship with 3 skills shows
        // 3.
        if (lockSkillNum > shipData.skills.Length)
        {
            lockSkillNum = shipData.skills.Length;
        }
        weaponDesNum.text = lockSkillNum.ToString();

        battleState.gameObject.SetActive(true);
        draw.gameObject.SetActive(false);

        // The result is read from the left side, and the right side shows the mirrored code: WIN
        // gives 2127 on the left and 2130 on the right, while LOSE swaps them. DRAW hides the
        // outcome label and shows the draw object instead.
        switch (Singleton<ShipFightModel>.Instance.carrierBattleResult)
        {
            case CarrierBattleResult.PERFECT_WIN:
                battleState.text =GameTools.GetErrCodeText(isSelf ? 2126 : 2129);
                break;
            case CarrierBattleResult.WIN:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2127 : 2130);
                break;
            case CarrierBattleResult.LITTLE_WIN:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2128 : 2131);
                break;
            case CarrierBattleResult.DRAW:
                battleState.gameObject.SetActive(false);
                draw.gameObject.SetActive(true);
                break;
            case CarrierBattleResult.LITTLE_LOSE:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2131 : 2128);
                break;
            case CarrierBattleResult.LOSE:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2130 : 2127); 
                break;
            case CarrierBattleResult.ROUT:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2129 : 2126);
                break;
        }
        ShowDianZiZhanDebuff();
        // Fills slots from shipSkill0 upward, stopping at the configured slot count or the skill
        // count, whichever is smaller. Each slot's collider is turned off so the slot takes no
        // input in this view.
        for (int j = 0; shipData.skills != null && j < SystemDataContant.curMotherShipSkillNum && j < shipData.skills.Length; j++)
        {
            FightScene_MotherShipSkillGrid ship = transform.Find("skillGrid/shipSkill" + j).GetComponent<FightScene_MotherShipSkillGrid>();
            ship.InitModel(new object[] { shipData, shipData.skills[j] });
            transform.Find("skillGrid/shipSkill" + j).GetComponent<BoxCollider>().enabled = false;
        }

        // Slots past the last skill are hidden, e.g. 2 skills with 4 slots hides shipSkill2 and
        // shipSkill3.
        for (int j = shipData.skills.Length; j < SystemDataContant.curMotherShipSkillNum;j++ )
        {
            Transform trans = transform.Find("skillGrid/shipSkill" + j);
            trans.gameObject.SetActive(false);
        }

        if (isSelf)
        {
            // IsLeftShipFireWin 0 marks the left ship as the loser and 1 marks the right. The
            // losing side shows the lose mark plus old and new energy; the other side shows only
            // the old value. "f0" rounds both to whole numbers.
            if (Singleton<ShipFightModel>.Instance.IsLeftShipFireWin == 0)
            {
                goLose.SetActive(true);
                goNEnergy.SetActive(true);
                LabOldEnergy.text = shipData.moralRecover.ToString("f0");
                LabNewEnergy.text = shipData.curMoralRecover.ToString("f0");
            }
            else
            {
                LabOldEnergy.text = shipData.moralRecover.ToString("f0");
            }
        }
        else
        {
            if (Singleton<ShipFightModel>.Instance.IsLeftShipFireWin == 1)
            {
                goLose.SetActive(true);
                goNEnergy.SetActive(true);
                LabOldEnergy.text = shipData.moralRecover.ToString("f0");
                LabNewEnergy.text = shipData.curMoralRecover.ToString("f0");
            }
            else
            {
                LabOldEnergy.text = shipData.moralRecover.ToString("f0");
            }
        }
    }
    private void ShowDianZiZhanDebuff()  //开火电子战结算规则
    {

        // Flattens EcmInfos into one entry per ECM record, each an array of sideType, buff type,
        // ecmid and strength.
        ArrayList itemData = new ArrayList();
        foreach (ShipEquipBuffType type in shipData.EcmInfos.Keys)
        {
            List<MotherShipData.ShipEquipData.ECMInfo> valuescurrent = null;
            if (shipData.EcmInfos.TryGetValue(type, out valuescurrent))
            {
                for (int k = 0; k < valuescurrent.Count; k++)
                {
                    itemData.Add(new object[] { shipData.sideType, type, valuescurrent[k].ecmid,valuescurrent[k].strength});
                }
            }
        }

        // The shared debuff model is cleared before spawning. The coroutine runs on
        // GameMain.Instance rather than on this component.
        Singleton<ShipFightScene_BebuffGrid_Model>.Instance.ClearShipBebuff();
        string path = GameTools.GetArrStringToString(new string[] { UI.DragItem.prePath, "/", UI.DragItem.ShipEquipDeBuffGrid });
        GameMain.Instance.StartCoroutine(
            NGUITools.SpawnDragItems(debuffGrid, itemData, path, 1.0f)
            );
    }
}
