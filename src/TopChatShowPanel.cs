/*
 * Scrolls queued top messages across a panel as banners moving right to left, and fades a
 * background in while any banner is shown. Update polls the model's TopMsg queue on a timer and
 * creates a ScrollChatUnit for each message. It then moves every live unit each frame and destroys
 * the ones that have left the panel. A new banner starts only once the current one has fully
 * entered, and the background fades out after the last banner is gone.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class TopChatShowPanel : MonoBehaviour{
	public List<ScrollChatUnit> cur_units = new List<ScrollChatUnit>();
	public 	ScrollChatUnit	cur_chat_unit;
	public 	float  local_x_max{ 
		get;	set;
	}
	public 	float  local_x_min{ 
		get;	set;
	}

	[Header("横幅移动速度")]
	public float speed=1;
private float timer{ 
		get;	set;
	}
	[Header("下一个横幅生成的间隔")]
	public float next_spawn_interval = 0.1f;
	
	[Header("背景变透明时间")]
	public float trans_time = 0.5f;
	[Header("背景变透明时间")]
	public float alpha = 0.5f;
    Tween totrans;
    Tween totrans2;
	public UIPanel top_msg_panel;
	public UIWidget bg;
	void OnEnable(){
		// Corner 0 gives the left edge and corner 3 the right edge in panel-local space. Setting
		// timer to 0 makes the first Update check the queue at once.
		local_x_min = top_msg_panel.localCorners [0].x;
		local_x_max = top_msg_panel.localCorners [3].x;
		JNDebugger.Debugger.Log(" local_x_min  " + local_x_min + " local_x_max " + local_x_max);
		timer = 0;
		isTransparent = true;
	}
	void OnDisable(){

		if (cur_units != null && cur_units.Count > 0) {
			for (int i = cur_units.Count - 1; i >=0 ; i--) {
				// Only banners already past the left edge are destroyed here; the rest stay in the
				// list and move on when the panel is enabled again.
				if (cur_units[i].reallyOver) {
					cur_units [i].OnDestroy ();
					cur_units.RemoveAt (i);
				}
			}
		}
        if (totrans != null && totrans.IsActive())
        {
            // Killing without completing stops the fade-in's OnComplete from spawning a banner
            // while the panel is disabled.
            totrans.Kill(false);
        }
        if (totrans2 != null && totrans2.IsActive())
        {
            totrans2.Kill(false);
        }
	}
	private bool isTransparent = true;
	
	/// <summary>
	/// 生成新的横幅
	/// </summary>
	public void SpawnNewChatUnit(){
		cur_chat_unit = new ScrollChatUnit(this,Singleton<ChatModel>.Instance.TopMsg.Dequeue());
	
		cur_units.Add(cur_chat_unit);
	}
	void Update(){
		if (cur_chat_unit == null) {
			if ((timer -=  RealTime.deltaTime) < 0) {
				timer = next_spawn_interval;
				// A message is taken only when its fromRole is null; otherwise the head stays
				// queued and no banner starts.
				if(Singleton<ChatModel>.Instance.TopMsg.Count>0 && Singleton<ChatModel>.Instance.TopMsg.Peek().fromRole ==null  ){
				if(isTransparent){
					if (totrans != null && totrans.IsActive()) {
						totrans.Kill (false);
					}
					isTransparent = false;
					
					// From a transparent background, the first banner is spawned by the fade's
					// OnComplete. Later banners spawn directly unless that fade is still running.
					totrans2=DOTween.To (() => bg.gameObject.GetComponent<UIWidget>().alpha, value => bg.gameObject.GetComponent<UIWidget>().alpha = value, alpha, trans_time).OnComplete(SpawnNewChatUnit);
				}else{
					if (totrans2 != null && totrans2.IsActive()) {
						return;
					}
					SpawnNewChatUnit ();
				}
				}
			}
		} else if (cur_chat_unit.isOver) {
			// Clearing the current unit lets the next banner start while this one keeps scrolling
			// inside cur_units.
			cur_chat_unit = null;
		}
		if (cur_units != null && cur_units.Count > 0) {
			for (int i = cur_units.Count - 1; i >=0 ; i--) {
				cur_units[i].Update();
				if(cur_units[i].reallyOver){
					cur_units[i].OnDestroy();
					cur_units.RemoveAt(i);
				}
			}
			// Once no banners remain, the background fades to 0, and the next banner will fade it
			// in again.
			if(!isTransparent  && cur_units.Count==0){
				isTransparent = true;
				totrans= DOTween.To (() => bg.gameObject.GetComponent<UIWidget>().alpha, value => bg.gameObject.GetComponent<UIWidget>().alpha = value, 0, trans_time);
			}
		}
	}

	public class ScrollChatUnit
	{
		public TopChatShowPanel owner;
		public GameObject chatBar;
		public com.torlebex.xxjn.proto.ChatUnit curChatUnit;
		public 	 ScrollChatUnit(TopChatShowPanel owner,com.torlebex.xxjn.proto.ChatUnit curChatUnit)
		{
			this.owner = owner;
			this.curChatUnit = curChatUnit;
			chatBar  = GameTools.AddChild(owner.top_msg_panel.gameObject, UI.DragItem.prePath +"/"+ UI.DragItem.top_chat_Item);
			chatBar.transform.localPosition = new Vector3 (owner.local_x_max, 20, 0);
			if(curChatUnit.fromRole!=null){
				chatBar.GetComponent<UILabel>().text = curChatUnit.fromRole.name+":"+curChatUnit.message;
			}else{
				chatBar.GetComponent<UILabel>().text = curChatUnit.message;
			}
		}

		public bool isOver{
			get{
				// With local_x_max 300 and width 200, a banner placed at x 300 is over at x 100,
				// after moving 200 units.
				return chatBar.transform.localPosition.x + chatBar.GetComponent<UIWidget> ().width <= owner.local_x_max;
			}
		}
		public bool reallyOver{
			get{
				// With local_x_min -300, the same banner is destroyed at x -500.
				return chatBar.transform.localPosition.x + chatBar.GetComponent<UIWidget> ().width <= owner.local_x_min;
			}
		}

		public void Update(){
			// Movement uses RealTime.deltaTime, so speed is panel units per real second whatever
			// the time scale.
			chatBar.transform.localPosition += Vector3.right * -1 *  owner.speed * RealTime.deltaTime;
		}

		public void OnDestroy(){
			NGUITools.Destroy (chatBar);
		}
	}
}
