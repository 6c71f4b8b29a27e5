/*
 * Shows one mother ship in the ship list panel and handles its two clicks. Clicking the entry
 * selects it for display in HeroShipListPanel, and clicking changeBtn makes it the ship stored in
 * the shared PersistentModel. Start subscribes both handlers, loads the Ship by dbId, then fills
 * the labels, icons, durability bar and skill slots.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
/// <summary>
/// 母船列表Grid，拖拽绑定的脚本
/// </summary>
public class ReadyFightScene_MotherShipGrid : MonoBehaviour
{

    public long dbId;
    public Ship curShip;

    public GameObject changeBtn;
    public GameObject inBattle;
    public GameObject isSelectPic;

    public UI2DSprite motherShipIcon;
    public UI2DSprite motherShipQualityIcon;

    public UILabel nameLab;
    public UILabel levelLab;
    public UILabel durableLab;
    public UISprite durableSlider;


    public ReadyFightScene_MotherShipSkillGrid[] skilsGrid;
    public HeroShipListPanel goHeroShipListPanel;


    void Start()
    {
        UIEventListener.Get(changeBtn).onClick += OnClickHander;
        UIEventListener.Get(gameObject).onClick += OnClickIcon;
        curShip = Singleton<ShipMgr>.Instance.GetByDBID(dbId);

        initView();
    }

    /// <summary>
    /// 初始化View
    /// </summary>
    public void initView()
    {
        nameLab.text = curShip.vo.name;
        levelLab.text = GameTools.GetArrStringToString("Lv.", curShip.level.ToString());
        durableLab.text =   GameTools.GetArrStringToString(curShip.durable.ToString(), "/", curShip.vo.durable.ToString());
        GameTools.ShowMotherShipQPicIcon(motherShipIcon, curShip.shipId);

        NGUITools.ShowMotherShipQQualityPicIcon(motherShipQualityIcon, curShip.shipId);

        // Fill is current durability over maximum, so 300 / 600 gives 0.5.
        durableSlider.fillAmount = ((float)curShip.durable / (float)curShip.vo.durable);

        // skilsGrid needs at least curMotherShipSkillNum entries, and each one gets this dbId and
        // its slot index.
        for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
        {
            skilsGrid[i].InitModel(new object[] { dbId, i });
        }
    }


    /// <summary>
    /// 点击选中母船，展示母船信息
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickIcon(GameObject btn)
    {
        // Clears the selected look on every ship entry before marking this one, leaving only this
        // entry highlighted.
        foreach (var item in goHeroShipListPanel.motherShips)
        {
            item.setNotSelectState();
        }

        goHeroShipListPanel.curSelectShip = this;
        Singleton<ShipModel>.Instance.defaultShipDBid = dbId;
        goHeroShipListPanel.ShowShipInfo();

        isSelectPic.SetActive(true);
    }


    /// <summary>
    /// 点击更换母船
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickHander(GameObject btn)
    {
        PersistentModel curModel = GameMain.Instance.dataPool.shareFightData.persistentData;
        // long.MinValue means no ship is set. Any current ship is reset before this one is stored,
        // and then the list is rebuilt.
        if (curModel._curSelectMotherShip != long.MinValue)
        {
            curModel.ResetCurMotherShip();
          
        }
        curModel.SetCurMotherShip( dbId);

        goHeroShipListPanel.addShipList();


    }

    public void setNotSelectState()
    {
        changeBtn.SetActive(false);
        isSelectPic.SetActive(false);

    }






}
}
