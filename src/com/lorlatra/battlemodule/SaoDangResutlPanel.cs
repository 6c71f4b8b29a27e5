/*
 * Shows the results of a sweep from the rewards list, which must be assigned before the panel is
 * enabled and must hold at least one entry. OnEnable totals the experience, gold and item drops,
 * and shows the ship's durability, the sweep count and the remaining item count. If the role's
 * level rose between the first and last reward, it adds a level-up tip. The buttons close the
 * panel or reopen the sweep panel with the ship, dungeon and difficulty stored on EctypeModel.
 */
using System;
using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
    using CyraNia;
    using com.torlebex.xxjn.proto;
    using UnityEngine;
    using System.Linq;

    /// <summary>
    /// 扫荡详细信息显示界面
    /// </summary>
    public class SaoDangResutlPanel : PanelUnit
    {
        public List<BattleReward> rewards;
        public UIGrid gridBase { get { return basePanel.grid[0]; } }
        public UI2DSprite shipIcon { get { return basePanel.sprite[0]; } }
        public UILabel labSaoDangNums { get { return basePanel.label[0]; } }
        public UILabel labExpAddNum { get { return basePanel.label[1]; } }
        public UILabel labGoldAddNum { get { return basePanel.label[2]; } }
        public UILabel labNaiJiuAddNum { get { return basePanel.label[3]; } }
        public UILabel labSaoDangJuanSurplusNum { get { return basePanel.label[4]; } }
        public GameObject rolePanel;

        /// <summary>
        /// The buttons are rebound on every enable. They use assignment rather than +=, so repeated
        /// enables never stack handlers.
        /// </summary>
        public override void OnEnable()
        {
           
            InitBtn();
            InitView();
        }

        public override void OnDisable()
        {
            this.shipIcon.sprite2D = null;
        }

        public void InitBtn()
        {
            UIEventListener.Get(basePanel.btns[0]).onClick = BtnOnClickExit;
            UIEventListener.Get(basePanel.btns[1]).onClick = BtnOnClickSaoDang;
            
        }

        public void InitView()
        {
			 Ship ship =  Singleton<ShipMgr>.Instance.GetByDBID(Singleton<EctypeModel>.Instance.saoDangshipDbId);
            //naijiu
			RefreshShipDurable();
            // A ship with no durability left opens the repair panel on top of the results.
            if(ship.durable <= 0)
			{
			    Singleton<ShipCtrl>.Instance.ShowShipRepairPanel();
			}
            //cishu
            this.labSaoDangNums.text = Singleton<EctypeModel>.Instance.saoDangNum.ToString();
            //juanshugnshuliiang
            List<CacheItem> saodangJuanItems = GameMain.Instance.dataPool.getItemsById(21301);
			int tempNums = 0;
			for (int i = 0; i < saodangJuanItems.Count; i++)
			{
				tempNums += saodangJuanItems[i].num;
		    }
					
			this.labSaoDangJuanSurplusNum.text = GameTools.GetErrCodeText(3175,new string[]{tempNums.ToString()});

			//tuibiao
			GameTools.ShowMotherShipPicIcon(shipIcon, ship.shipId);
				

            //奖励列表信息
            List<ItemDrop> tempListItems = new List<ItemDrop>();
            int expAdds = 0;
            int goldAdds = 0;
            // Only the first type 0 exp entry of each reward is counted; for example, rewards with
            // 30 and 45 give 75. Gold is summed, and all item drops are gathered for merging.
            for (int i = 0; i < rewards.Count; i++)
            {
                var reward = rewards[i];
                var listItemDrop = rewards[i].item;
                var expInfo = reward.exp.Find(t => t.type == 0);
                if (expInfo != null)
                {
                    expAdds += expInfo.addExp;
                }
                goldAdds +=reward.gold;
                for (int j = 0; j < listItemDrop.Count; j++)
                {
                    tempListItems.Add(listItemDrop[j]);
                }
            }

            MergeItemDrops(tempListItems, gridBase);
            this.labExpAddNum.text = expAdds.ToString();
            this.labGoldAddNum.text = goldAdds.ToString();

            // A level-up compares the first reward's oldLevel with the last reward's level, so a
            // rise from 9 to 11 across the sweep shows one tip for the whole span.
            BattleReward firstReward = rewards[0];
            BattleReward lastReward = rewards[rewards.Count-1];
            var firstRewardRoleExpInfo = firstReward.exp.Find(t => t.type == 0);
            var lastRewardRoleExpInfo = lastReward.exp.Find(t => t.type == 0);
            if (firstRewardRoleExpInfo!=null&&lastRewardRoleExpInfo!=null
                &&lastRewardRoleExpInfo.level > firstRewardRoleExpInfo.oldLevel)
            {
                rolePanel = CreateRoleChangeTipPanel();
                RoleLevelUpTipPanel roleLevelUpTipPanel = rolePanel.GetComponent<RoleLevelUpTipPanel>();
                roleLevelUpTipPanel.InitView(firstRewardRoleExpInfo.oldLevel, lastRewardRoleExpInfo.level,
                                                        Singleton<RoleModel>.Instance.oldEnergy, Singleton<RoleModel>.Instance.energy, 1);
            }
        }

        public void RefreshShipDurable()
        {
			Ship ship =  Singleton<ShipMgr>.Instance.GetByDBID(Singleton<EctypeModel>.Instance.saoDangshipDbId);
            CfgShipVo shipConfigVo = Singleton<StaticDataPool>.Instance.configShipPool
                ._datapool.Find(t => t.id == ship.shipId);

            // The color tag depends on current durability: at most 10 uses ff0000, at most 50 uses
            // ffff00, and anything higher uses 00ff00. The maximum comes from the ship's config
            // entry.
            string colorString= ship.durable <= 10 ? "[ff0000]" : ship.durable <= 50 ? "[ffff00]" : "[00ff00]" ;
            this.labNaiJiuAddNum.text = GameTools.GetArrStringToString(new string[]{colorString, ship.durable.ToString(),"[-] /",shipConfigVo.durable.ToString()});
        }

        /// <summary>
        /// Merges drops by item id, adding each later num into the first entry kept;
        /// (A,2),(B,1),(A,3) becomes (A,5),(B,1). An empty or null list shows nothing.
        /// </summary>
        public void MergeItemDrops(List<ItemDrop> listItemDrops,UIGrid grid)
        {
            if (listItemDrops == null || listItemDrops.Count <= 0)
            {
                return;
            }
            List<ItemDrop> listDropsTemp = new List<ItemDrop>();
            for (int i = 0; i < listItemDrops.Count; i++)
            {
                var temp = listDropsTemp.Find(t => t.itemId == listItemDrops[i].itemId);
                if (temp != null)
                {
                    temp.num += listItemDrops[i].num;
                }
                else
                {
                    listDropsTemp.Add(listItemDrops[i]);
                }
            }

            ShowRewardItemDrop(listDropsTemp,grid);
        }
        public void ShowRewardItemDrop(List<ItemDrop> listItemDrops,UIGrid grid)
        {
            // Each merged drop is rebuilt as a new ItemDrop inside a CommonReward, which is the
            // form ShowCommonReward takes.
            CommonReward reward = new CommonReward();
            for (int i = 0; i < listItemDrops.Count; i++)
            {
                reward.item.Add(
                    new ItemDrop()
                    {
                        itemId = listItemDrops[i].itemId,
                        type = listItemDrops[i].type,
                        num = listItemDrops[i].num,
                        frag = listItemDrops[i].frag
                    });
            }

            NGUITools.ShowCommonReward(grid, reward);
        }

        public void BtnOnClickExit(GameObject go)
        {
            GameTools.ClosePanelID(PANEL_ID.SaoDangResutlPanel);
        }


        public void BtnOnClickSaoDang(GameObject go)
        {
            // The panel closes in both cases; the sweep panel is reopened only while challenges
            // remain on the stored dungeon.
            if (Singleton<EctypeModel>.Instance.saoDangEctypeUnitInfo.leftChallengeNum > 0)
            {
                ShowSaoDangPanel();
                BtnOnClickExit(null);
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8093), 0, false);
                BtnOnClickExit(null);
            }
        }

        public void ShowSaoDangPanel()
        {
            // The callback fills the new sweep panel with the dungeon, difficulty and ship saved
            // on EctypeModel, so it repeats the previous sweep.
            GameTools.OpenPanelID(PANEL_ID.SaodangPanel, (panel) =>
            {
                (panel as SaodangPanel).ectypeUnitInfo = Singleton<EctypeModel>.Instance.saoDangEctypeUnitInfo;
                (panel as SaodangPanel).diff = Singleton<EctypeModel>.Instance.saoDangDiff;
                (panel as SaodangPanel).shipDbId = Singleton<EctypeModel>.Instance.saoDangshipDbId;
                return;
            });
        }

        /// <summary>
        /// Loads the level-change tip prefab and instantiates it as a child of this panel's root
        /// object.
        /// </summary>
        private GameObject CreateRoleChangeTipPanel()
        {
            string gameStartPanelPath = GameTools.GetArrStringToString(new string[] { UI.systemCommonPanelPath, "/",UI.RoleLevelChangeTipPanel });
            GameObject roleLevelChangeTipPanel = NGUITools.LoadAsset<GameObject>(gameStartPanelPath);

            GameObject roleLevelChangeTipPanelGo = NGUITools.AddChild(this.basePanel.gameObject, roleLevelChangeTipPanel);

            return roleLevelChangeTipPanelGo;
        }

    }
}
