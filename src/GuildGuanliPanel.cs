/*
 * Shows the player's own guild settings and lets members edit them, dissolve the guild or leave
 * it. OnEnable calls initView, which reloads mineGuildInfo into model each time and fills in the
 * notice, name, join level and emblem. BtnClick dispatches by button name. Edits open a shared
 * input panel whose callback sends the typed value, while the last button opens a confirm panel
 * that sends a dismiss or exit message. union_job decides both the labels and which of these paths
 * a player gets.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

    public class GuildGuanliPanel:PanelUnit 
    {
        public GetUnionInfoReponse model;
        public UILabel noticeText;
        public UILabel name;
        public UILabel limitLevel;
        public UILabel exitOrDismissLab;
        public UILabel exitOrDismissEnLab;
        public UI2DSprite meblem;
        public UI2DSprite meblemKuang;

        public override void InitWidget() 
        {
            name = basePanel.label[1];
            limitLevel = basePanel.label[2];
            noticeText = basePanel.label[3];
            exitOrDismissLab = basePanel.label[0];
            exitOrDismissEnLab = basePanel.label[4];
            meblem = basePanel.sprite[0];
            meblemKuang = basePanel.sprite[1];
            foreach (GameObject go in basePanel.btns)
            {
                UIEventListener.Get(go).onClick += BtnClick;
            }


        }

        public override void OnEnable() 
        {
            initView();
        }


        public void initView() 
        {
            model = GameMain.Instance.dataPool.mGuildManager.mGuildModel.mineGuildInfo;
            // A null or empty notice shows text 2112 instead, and that fallback text is what
            // changeNotice later passes to the input panel.
            noticeText.text = !string.IsNullOrEmpty(model.notice) ? model.notice : GameTools.GetErrCodeText(2112);
            name.text = model.name;
            // The join level is substituted into text 2113.
            limitLevel.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2113), model.limit_level.ToString());
            //离开军团或者解散军团
            if (GameMain.Instance.dataPool.roleInfo.union_job == 1)
            {
                exitOrDismissEnLab.text = "DissolUtion";
                exitOrDismissLab.text = GameTools.GetErrCodeText(2066);
            }
            else 
            {
                exitOrDismissEnLab.text = "ExitUtion";
                exitOrDismissLab.text = GameTools.GetErrCodeText(2065);
            }

            //军团图标
            CfgUnionEmblemVo UnionEmblemVo = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetStaticDataVo(model.emblem_id);
            // The frame is chosen by the guild's level and the emblem by its emblem_id; the
            // emblem's icon value is converted to text before use.
            CfgUnionLevelFrameVo UnionLevelFrameVo = GameMain.Instance.staticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(model.level);
            GameTools.ShowGuildEmblemIcon(meblem, UnionEmblemVo.icon.ToString());
            GameTools.ShowGuildEmblemIcon(meblemKuang, UnionLevelFrameVo.icon);
        }
        public void BtnClick(GameObject obj) 
        {
            switch (obj.name)
            {
                case "guanbi":
                    GameTools.ClosePanelID(PANEL_ID.Guild_guanli_Panel);
                    break;
                case "changeName":
                    // Name, join level and notice edits all require union_job of 2 or less; other
                    // members only get the tip for text 2071.
                    if (GameMain.Instance.dataPool.roleInfo.union_job <= 2)
                    {
                        string NewName = GameTools.GetErrCodeText(2067);
                        Singleton<SceneMgr>.Instance.CreateCommonInputPanel(NewName, 0, SendChangeNameMessage);
                    }
                    else 
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2071), 0f, false);
                    }
                    break;
                case "changeLevel":
                    if (GameMain.Instance.dataPool.roleInfo.union_job <= 2)
                    {
                        string LimitTitle = GameTools.GetErrCodeText(2068);
                        Singleton<SceneMgr>.Instance.CreateCommonInputPanel(LimitTitle, 0, SendChangeRuleMessage,null,2);
                    }
                    else 
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2071), 0f, false);
                    }
                    break;
                case "changeBadgeBtn":
                    break;
                case "changeNotice":
                    if (GameMain.Instance.dataPool.roleInfo.union_job <= 2)
                    {
                        string NoticeTitle = GameTools.GetErrCodeText(2069);
                        Singleton<SceneMgr>.Instance.CreateCommonInputPanel(NoticeTitle, 0, SendChangenoticeMessage, null, 1,noticeText.text);
                    }
                    else 
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2071), 0f, false);
                    }
                    break;
                case "dissolveGuild":
                    // The same button dissolves the guild for union_job 1 and leaves it for
                    // everyone else, matching the labels set in initView. Both paths ask for
                    // confirmation first.
                    if (GameMain.Instance.dataPool.roleInfo.union_job == 1)
                    {
                        string DissolutionTitle = GameTools.GetErrCodeText(2108);
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(DissolutionTitle, SendDismisseMessage);
                    }
                    else 
                    {
                        string exitTitle = GameTools.GetErrCodeText(2109);
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(exitTitle, SendExitMessage);
                    }
                    break; 
            }
        }

        public void SendChangeNameMessage(string name) 
        {
            GGameMsgProcess.GetInstance().SendChangeGuildNameMessage(name);
        }
        public void SendChangeRuleMessage(string limitLevel) 
        {
            // int.Parse throws a FormatException on empty or non-integer text, so the input panel
            // has to return digits.
            GGameMsgProcess.GetInstance().SendChangeJoinRulePacket(int.Parse(limitLevel));
        }
        public void SendChangenoticeMessage(string notice) 
        {
            GGameMsgProcess.GetInstance().SendChangeNoticeMessage(notice);
        }
        public void SendDismisseMessage(object obj) 
        {
            // member_num comes from the model loaded by the last initView, so it reflects the
            // guild as it was when the panel was opened.
            GGameMsgProcess.GetInstance().SendDismisseMessage(model.member_num);
        }
        public void SendExitMessage(object obj) 
        {
            GGameMsgProcess.GetInstance().SendExitMessage();
        }
        
    }
