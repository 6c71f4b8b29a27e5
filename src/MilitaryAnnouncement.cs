/*
 * Runs a scrolling ticker of legion announcements on an NGUI panel. Update takes queued messages
 * one at a time from the military manager's message queue through SpawnNewChatUnit, which fills a
 * static template with the message's arguments and makes a ScrollAnnouncementUnit banner at the
 * panel's right bound. Every frame each banner moves left. A new one may spawn once the newest
 * banner's tail has cleared the right bound (isOver). A banner is destroyed once it has cleared
 * the left bound (reallyOver). A dictionary keyed by message time drops repeats while the
 * component is enabled, and OnDisable empties it along with the banners that have finished.
 */
using System.Collections.Generic;
using DG.Tweening;
using JNDebugger;
using UnityEngine;
//军团公告
public class MilitaryAnnouncement : MonoBehaviour
{

    public UIPanel top_msg_panel;

    /// <summary>
    /// Every banner still on screen, the current one included; Update walks it from the end so
    /// RemoveAt does not shift entries it has yet to visit.
    /// </summary>
    public List<ScrollAnnouncementUnit> cur_units = new List<ScrollAnnouncementUnit>();
    
    /// <summary>
    /// The newest banner. While it is non-null, the spawn timer is frozen and no other banner is
    /// made.
    /// </summary>
    public ScrollAnnouncementUnit cur_chat_unit;
    /// <summary>
    /// Set from the panel corners in OnEnable; banners start at local_x_max and count as gone past
    /// local_x_min.
    /// </summary>
    public float local_x_max { get; set; }
    public float local_x_min { get; set; }

    [Header("横幅移动速度")]
    public float speed = 1;
    [Header("下一个横幅生成的间隔")]
    public float next_spawn_interval = 0.1f;
    [Header("背景变透明时间")]
    public float trans_time = 0.5f;
    [Header("背景变透明时间")]
    public float alpha = 0.5f;

    /// <summary>
    /// Counts down in real time between spawn checks; it only runs while cur_chat_unit is null.
    /// </summary>
    private float timer { get; set; }
    /// <summary>
    /// False from the first spawn until cur_units empties again, when Update sets it back to true.
    /// </summary>
    private bool isTransparent = true;

    /// <summary>
    /// Message times already shown. A dequeued message whose time is already a key is discarded,
    /// not requeued.
    /// </summary>
    Dictionary<int, string> dic = new Dictionary<int, string> ();
    #region 唯一变量
    Tween totrans ;
    Tween totrans2 ;
    #endregion
    void OnEnable ()
    {
        // NGUI localCorners run bottom-left, top-left, top-right, bottom-right, so [0] and [3]
        // give the left and right x bounds in panel space.
        local_x_min = top_msg_panel.localCorners [0].x;
        local_x_max = top_msg_panel.localCorners [3].x;

        // A zero timer makes the first spawn check pass on the next Update that has no current
        // banner.
        timer = 0;
        isTransparent = true;
     
    }

    void OnDisable ()
    {
        if (cur_units != null && cur_units.Count > 0) {
            for (int i = cur_units.Count - 1; i >= 0; i--) {
                // Only banners that have fully left the panel are destroyed here; the rest stay in
                // the list and move on when the panel is enabled again.
                if (cur_units [i].reallyOver) {
                    cur_units [i].OnDestroy ();
                    cur_units.RemoveAt (i);
                }
            }
        }

        if (totrans != null && totrans.IsActive ()) {
            totrans.Kill ();
        }
        if (totrans2 != null && totrans2.IsActive ()) {
            totrans2.Kill ();
        }
        dic.Clear ();
    }

    public void SpawnNewChatUnit ()
    {

        // Update calls this only after seeing a non-empty queue; the message is consumed even if
        // the duplicate check below skips it.
        MilitaryManager.MilitaryMessage item = DataPool.Instance.mMilitaryManager.mainData.militaryMessage.Dequeue ();
        if (!dic.ContainsKey (item.time)) {
            var proto = StaticDataPool.Instance.staticCfgForcesWarAnnouncementVoPool.GetStaticDataVo (item.id);
            // The content holds comma-separated arguments that GetReplaceStriing puts into the
            // template's placeholders.
            var args = item.content.Split (',');
            cur_chat_unit = new ScrollAnnouncementUnit (this, GameTools.GetReplaceStriing (proto.content, args));
            cur_units.Add (cur_chat_unit);
            dic.Add (item.time, item.content);
            // Stores the client's view of server time under a key made from the prefs key plus the
            // role id, so each role keeps its own last-played time.
            PlayerPrefs.SetInt (GameTools.GetArrStringToString (new string[] { DataPool.Instance.mMilitaryManager.mainData.strPlayerPrefsKeylastTimeMilitaryPlayMsg,
                DataPool.Instance.acountInfo.rolerId.ToString () }), GameTools.GetServerTimeToCliend ());
        }

    }

    void Update ()
    {
        if (cur_chat_unit == null) {
            // Decrement and test in one step. With next_spawn_interval 0.1, a spawn check runs
            // about every 0.1 s of real time.
            if ((timer -= RealTime.deltaTime) < 0) {
                timer = next_spawn_interval;
                if (DataPool.Instance.mMilitaryManager.mainData.militaryMessage.Count > 0) {
                    if (isTransparent) {
                        if (totrans != null && totrans.IsActive ()) {
                            totrans.Kill ();
                        }
                        isTransparent = false;
                        SpawnNewChatUnit ();
                    } else {
                        if (totrans2 != null && totrans2.IsActive ()) {
                            // This return leaves Update entirely, so banners also do not move on
                            // this frame.
                            return;
                        } else {
                            SpawnNewChatUnit ();
                        }

                    }
                }
            }
        } else if (cur_chat_unit.isOver) {
            // Once the tail clears the right bound, the banner is released so the next can spawn;
            // it keeps scrolling inside cur_units.
            cur_chat_unit = null;
        }
        if (cur_units != null && cur_units.Count > 0) {
            for (int i = cur_units.Count - 1; i >= 0; i--) {
                cur_units [i].Update ();
                if (cur_units [i].reallyOver) {
                    cur_units [i].OnDestroy ();
                    cur_units.RemoveAt (i);
                }
            }
            // The empty state re-arms isTransparent for the next first spawn.
            if (!isTransparent && cur_units.Count == 0) {
                isTransparent = true;
            
            }
        }

    }

    /// <summary>
    /// 聊天横幅的数据缓存
    /// </summary>
    public class ScrollAnnouncementUnit
    {
        /// <summary>
        /// The owner supplies the parent panel, the x bounds and the speed that this banner reads
        /// each frame.
        /// </summary>
        public MilitaryAnnouncement owner;
        public GameObject chatBar;
     

        public ScrollAnnouncementUnit(MilitaryAnnouncement owner, string str)
        {
            this.owner = owner;
            // Instantiates the banner prefab under the panel, then sets its x to the right bound
            // and its label text.
            chatBar = GameTools.AddChild(owner.top_msg_panel.gameObject, UI.DragItem.prePath + "/" + UI.DragItem.top_chat_Item);
            chatBar.transform.localPosition = new UnityEngine.Vector3(owner.local_x_max, 0, 0);
            chatBar.GetComponent<UILabel>().text = str;
        }

        /// <summary>
        /// true的时候开始生成下一个横幅
        /// </summary>
        public bool isOver
        {
            get
            {
                // x + width <= max. With local_x_max 400 and width 300, this turns true once x has
                // dropped to 100.
                return chatBar.transform.localPosition.x + chatBar.GetComponent<UIWidget>().width <= owner.local_x_max;
            }
        }

        /// <summary>
        /// 横幅移动完
        /// </summary>
        public bool reallyOver
        {
            get
            {
                // Same test against the left bound. With local_x_min -400 and width 300, it turns
                // true at x <= -700.
                return chatBar.transform.localPosition.x + chatBar.GetComponent<UIWidget>().width <= owner.local_x_min;
            }
        }

        public void Update()
        {
            // Moves left by speed units per second of NGUI RealTime, which is not scaled by
            // Time.timeScale.
            chatBar.transform.localPosition += UnityEngine.Vector3.right * -1 * owner.speed * RealTime.deltaTime;
        }

        public void OnDestroy()
        {
            // An ordinary method the owner calls before removing the unit, not a Unity message; it
            // destroys the banner object.
            NGUITools.Destroy(chatBar);
        }
    }
}
