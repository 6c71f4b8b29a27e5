/*
 * Leaderboard page for guild crystal ranking. On enable, it asks `GGameMsgProcess` to send the
 * request. `OnRank` handles the `RESPONSE_RANKLISTGUILDCRYSTAL` reply, which is parsed as a
 * `UnionLevelRankResponse`. It fills the top bar with the player's own guild and spawns one
 * `guildRankItem` per listed guild into the grid.
 */
using System.Collections;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

    public class RankPanel_GetCrystal : PanelUnit
    {
        /// <summary>
        /// Fixed to `Guild_Crystal`. This class derives from `PanelUnit`, not `BaseRankPanel`, so
        /// the property is not an override.
        /// </summary>
        public RankType type
        {
            get { return RankType.Guild_Crystal; }
        }

        public override void InitWidget()
        {
            foreach (var btn in basePanel.btns)
            {
                UIEventListener.Get(btn).onClick += this.BtnClick;
            }

        }
        public override void OnEnable()
        {
            GGameMsgProcess.GetInstance().SendGetGuildRankCrystalPacket();
        }

        protected override void OnAddListener()
        {
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RANKLISTGUILDCRYSTAL, new CallBackFunctionWithObject(OnRank));
        }

        protected override void OnRemoveListener()
        {
            GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_RANKLISTGUILDCRYSTAL, new CallBackFunctionWithObject(OnRank));
        }


        void BtnClick(object obj)
        {

        }
        void OnRank(object obj)
        {
            var ret = NetworkManager.Instance.Parse<UnionLevelRankResponse>(obj);

            // The reply gives the player's own guild as flat `self_*` fields, so a `UnionRankData`
            // is assembled from them to match the list entries.
            UnionRankData self = new UnionRankData();
            self.union_name = ret.self_union_name;
            self.icon = ret.self_icon;
            self.leader_name = ret.self_leader_name;
            self.num = ret.self_num;
            self.level = ret.self_level;

            GuildRankBar rankBar = basePanel.view[0].GetComponent<GuildRankBar>();
            // The leading true marks the player's own row; its rank comes straight from
            // `self_rank`.
            rankBar.InitModel(new object[] { true, new GuildRankVo { type = type, rankNum = ret.self_rank, unit = self } });

            var ranks = ret.ranks;
            ArrayList rankList = new ArrayList();
            for (int i = 0; i < ranks.Count; i++)
            {
                // Ranks come from list position: index 0 becomes rank 1, index 1 becomes rank 2.
                // The server's order must therefore already be rank order.
                rankList.Add(new object[] { false, new GuildRankVo { type = type, rankNum = i + 1, unit = ranks[i] } });
            }
            string path = UI.DragItem.prePath + "/" + UI.DragItem.guildRankItem;
            GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], rankList, path, 1f, null, null));

            var rank = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel] as RankPanel;
            // Guild rankings never show a refresh time, so the shared label on `RankPanel` is
            // hidden.
            rank.refreshTime.gameObject.SetActive(false);

        }

    
}
