/*
 * Leaderboard page for guild level ranking. It follows the same flow as the crystal page, using
 * the level request and `RESPONSE_RANKLISTGUILDLEVEL`. The reply is parsed as a
 * `UnionLevelRankResponse`; the player's guild fills the top bar, and each listed guild becomes a
 * `guildRankItem` in the grid.
 */
using System.Collections;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class RankPanel_GuildLevel: PanelUnit
    {
        /// <summary>
        /// Fixed to `Guild_level`. This is a plain property because the base class is `PanelUnit`.
        /// </summary>
        public RankType type
        {
            get { return RankType.Guild_level; }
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
            GGameMsgProcess.GetInstance().SendGetGuildLevelRankPacket();
        }

        protected override void OnAddListener()
        {
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RANKLISTGUILDLEVEL, new CallBackFunctionWithObject(OnRank));
        }

        protected override void OnRemoveListener()
        {
            GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_RANKLISTGUILDLEVEL, new CallBackFunctionWithObject(OnRank));
        }


        void BtnClick(object obj)
        {

        }
        void OnRank(object obj)
        {

            var ret = NetworkManager.Instance.Parse<UnionLevelRankResponse>(obj);

            // Builds the player's own guild entry from the reply's `self_union_name`, `self_icon`,
            // `self_leader_name`, `self_num` and `self_level` fields.
            UnionRankData self = new UnionRankData();
            self.union_name = ret.self_union_name;
            self.icon = ret.self_icon;
            self.leader_name = ret.self_leader_name;
            self.num = ret.self_num;
            self.level = ret.self_level;

            GuildRankBar rankBar = basePanel.view[0].GetComponent<GuildRankBar>();
            // The first element tells the bar whether this row is the player's own; the top bar
            // always gets true.
            rankBar.InitModel(new object[] { true, new GuildRankVo { type = type, rankNum = ret.self_rank, unit = self } });

            var ranks = ret.ranks;
            ArrayList rankList = new ArrayList();
            for (int i = 0; i < ranks.Count; i++)
            {
                // Rank numbers are assigned by position, starting at 1, so the server list must
                // arrive sorted.
                rankList.Add(new object[] { false, new GuildRankVo { type = type, rankNum = i+1, unit = ranks[i] } });
            }
            string path = UI.DragItem.prePath + "/" + UI.DragItem.guildRankItem;
            GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], rankList, path, 1f, null, null));

            var rank = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel] as RankPanel;
            // Hides the shared refresh label, because guild level ranking has no refresh time.
            rank.refreshTime.gameObject.SetActive(false);

        }


    
}
