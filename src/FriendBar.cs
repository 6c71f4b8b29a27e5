/*
 * Binds one FriendVo to a friend row. InitModel stores the data and wires every button in btns to
 * BtnClick, then InitView fills the avatar, frame, level, name, power and online-state label.
 * BtnClick dispatches on the clicked GameObject's name. It sends delete, accept or add-friend
 * packets, or it broadcasts a ChatRole so that a listening list panel can open a private chat. For
 * list rows (type 1), InitModel also picks out the privatechat and delete buttons by name before
 * showing them.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class FriendBar : DragItemPanel
{
    /// <summary>
    /// Set by InitModel. InitView and BtnClick both read it, so InitModel must run first.
    /// </summary>
    public FriendVo model;
    public UI2DSprite avatorSp;
    public UI2DSprite headFrameSp;
    public UILabel   levelLabel;
    public UILabel   nameLabel;
    public UILabel   battlePowerLabel;
    public UILabel   stateLabel;
    /// <summary>
    /// Matched by GameObject name in InitModel and BtnClick. Clicking a button whose name is not
    /// one of the four handled cases does nothing.
    /// </summary>
    public GameObject[] btns;

    /// <summary>
    /// Assigned in InitModel only for type 1 rows. The type 1 block there needs btns to hold
    /// objects named privatechat and delete.
    /// </summary>
    public GameObject privatechatBtn;
    public GameObject deleteBtn;

    void Start()
    {
        
    }

    #region InitModel
    public override void InitModel(object curargs)
    {
        model = (FriendVo)curargs;

        foreach (var item in btns)
        {
            if (model.type == 1)
            {
                if (item.name == "privatechat")
                {
                    privatechatBtn = item;
                }
                else if (item.name == "delete")
                {
                    deleteBtn = item;
                }
            }
            // The subscription is additive, so each InitModel call on the same row registers
            // BtnClick once more.
            UIEventListener.Get(item).onClick += BtnClick;
        }
        if (model.type == 1)
        {
            if (model.specialState == 0)
            {
                privatechatBtn.SetActive(true);
                deleteBtn.SetActive(true);
            }
            else
            {
                privatechatBtn.SetActive(true);
                deleteBtn.SetActive(true);
            }
        }

        InitView();
    }

    protected void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "delete":
                // friendPanel is set only by the friend list panel. It stores the name because the
                // delete response carries just the id. Only this assignment is guarded: the packet
                // below is sent either way.
                if (model.friendPanel != null)
	                        model.friendPanel.strNameDeleteChildFriendBar = model.unit.name;
                    FriendDelFriendPacket delFriend = new FriendDelFriendPacket();
                    delFriend.data.id = model.unit.id;
                    GameMain.Instance.Send(delFriend);
                break;
            case "privatechat":
                    ChatRole chatRole = new ChatRole();
                    chatRole.rid = model.unit.id;
                    chatRole.region = model.unit.region;
                    chatRole.name = model.unit.name;
                    // FriendListPanel and ApplyFriendPanel handle this message while their
                    // listeners are registered.
                    Messenger.Broadcast<ChatRole>(NotiConst.uiLogic_to_private_chat_panel, chatRole);
                break;
            case "pass":
                // While a one-key accept run is active, single accept clicks are ignored.
                if (!Singleton<FriendModel>.Instance.isOneKeyPass)
                {
                    FriendPassApplyForFriendPacket passFriend = new FriendPassApplyForFriendPacket();
                    passFriend.data.id = model.unit.id;
                    GameMain.Instance.Send(passFriend);
                }
                break;
            case "apply":
                if (!Singleton<FriendModel>.Instance.isOneKeyApply)
                {
                    FriendAddFriendPacket addFriend = new FriendAddFriendPacket();
                    addFriend.data.id = model.unit.id;
                    GameMain.Instance.Send(addFriend);
                }
                    break;
        }
    }

    public void InitView()
    {
        GameTools.ShowSoulQIcon(avatorSp, model.unit.avatarId);
        GameTools.ShowHeadFrame(headFrameSp, model.unit.headFrame);
        levelLabel.text = "lv." + model.unit.level;
        nameLabel.text = model.unit.name + "";
        battlePowerLabel.text = model.unit.battlePower + "";

        // Unity's object bool conversion makes a missing stateLabel false. An offLineTime of -1
        // leaves the label untouched.
        if (stateLabel && model.unit.offLineTime != -1)
        {

            // friendState 5 takes precedence over any offline time.
            if (model.unit.friendState == 5)
            {
                stateLabel.text = GameTools.GetErrCodeText(4009);
            }
            else
            {

                // offLineTime 0 uses text 4010 and values above 100 use 4011. Any other value is
                // formatted into 4012; for example, 37 is passed as the string "37".
                if (model.unit.offLineTime == 0)
                {
                    stateLabel.text = GameTools.GetErrCodeText(4010);
                }
                else if (model.unit.offLineTime > 100)
                {
                    stateLabel.text = GameTools.GetErrCodeText(4011);
                }
                else
                {
                    stateLabel.text = GameTools.GetErrCodeText(4012, model.unit.offLineTime.ToString());
                }
            }
        }

    }
    #endregion

}
