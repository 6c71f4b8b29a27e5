/*
 * Sends the text typed in the first input field as an invitation request, or closes the panel.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;
    public class InviteJoinGuildPanel:PanelUnit 
    {
        public override void InitWidget() 
        {
            foreach (GameObject go in basePanel.btns)
            {
                UIEventListener.Get(go).onClick += BtnClick;
            }
        }

        public void BtnClick(GameObject obj) 
        {
            switch (obj.name)
            {
                case "sureBtn"://发送确定加入军团信息
                    // The input is passed exactly as typed, empty text included, and the panel
                    // stays open after sending.
                    GGameMsgProcess.GetInstance().SendInviteMessage(basePanel.inputs[0].value);
                        break;
                case "cancleBtn"://关闭面板
                    GameTools.ClosePanelID(PANEL_ID.Guild_Invite_Panel);
                    break;
            }
        }
    }
