/*
 * Runs a lever-pulled prize wheel. Start hides both halves and requests wheel data, and
 * GetUpdateInfo later fills the labels and cells from the dial data cached in Awake. Releasing the
 * lever turns the drag into a power value and, if spins remain, sends the spin request and blocks
 * further pulls through isPlayGame. GetReward finds the result cell and builds a per-step delay
 * table, which Update walks through to move the highlight. ShowCommandPanel then shows the prize,
 * and its close callback SetIsPlayGame re-enables the lever and requests fresh data.
 */
using System.IO;
using Core;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class DialPanel : MonoBehaviour
{
	public BoxCollider isClose;
	public GameObject leftPanel;		//左边显示角色任务
	public GameObject rightPanel;		//右边显示转盘

	public UILabel labLoginNum;			//登陆情况
	public UILabel labVIPNum;			//是否VIP
	public UILabel labChargeNum;		//现在是否充过值
	
	public UILabel labDialNums;			//转盘次数
	public GameObject btnFlash;			//刷新
	public GameObject btnGan;			//杆

	public DialItemCell[] cells;		//转盘格子
	public BoxItemGrid[] boxItemsKill;
	public DialItemInfo[] items;
	public BoxItemGrid[] boxItems;
	
	public Animator animator;

	/// <summary>
	/// Ranges from 0 to about 90 when the lever is released below the press point, and is 1 when
	/// released above it.
	/// </summary>
	private int power;		//拉动的力度百分比
	/// <summary>
	/// Counts the highlight steps taken so far. The lit cell is moveIndex % 8.
	/// </summary>
	private int moveIndex = 0;
	private int targetIndex = 0;
	public bool move = false;
	private float moveTime = 0;
	bool canOp = true;			//防止过快按压
	private Vector3 startPos;
	/// <summary>
	/// While true, Update scrubs the lever animation to follow the pointer.
	/// </summary>
	bool startMove = true;
	private int curIndexTime = 0;
	//设置转速
	[SerializeField]
	[Tooltip("转速起始的最慢值")]
	public int fMaxTimeStar = 2;
	
	//设置转速
	[SerializeField]
	[Tooltip("转速起始的最快值")]
	public int fMinTimeStar = 1;
	
	/// <summary>
	/// Holds the delay in seconds before each highlight step. Its length is the total number of
	/// steps in one spin.
	/// </summary>
	float[] arrtimeMOve;
	bool isPlayGame = true;
	ActiveManger.DialData mDialData;

	void Awake()
	{
		mDialData = Singleton<DataPool>.Instance.mActiveManager.mDialData;
	}
	
	void Start () 
	{
		leftPanel.SetActive(false);
		rightPanel.SetActive(false);
		GGameMsgProcess.GetInstance().SendGetDialPacket (0);
		UIEventListener.Get(btnFlash).onClick = ClickBtn;
		UIEventListener.Get(btnGan).onPress = OnPress;
		animator.StartPlayback();
	}

	void OnPress(GameObject goObj, bool bl)
	{
		if (isPlayGame)
		{
			if (bl)
			{
				startPos = Input.mousePosition;
				startMove = true;
				
				animator.StopPlayback();
			}
			else
			{
				startMove = false;
				animator.Play("拉杆",-1, 0);
				animator.StartPlayback();
				// Releasing above the press point counts as the weakest pull.
				if (Input.mousePosition.y > startPos.y)
				{
					power = 1;
				}
				else
				{
					float fTemp = 0;
					// Every 125 pixels of drag is a full pull. For example, 100 px gives 0.8 and
					// power 80, and anything beyond 112.5 px is capped at 0.9.
					fTemp = Vector2.Distance((Vector2)Input.mousePosition, (Vector2)startPos)/125;
					if(fTemp > 0.9f) fTemp = 0.9f;				
					power = (int)((fTemp ) * 100);
				}
				if (canOp)
				{
					canOp = false;
					// With no spins left, canOp is restored at once so the next release can show
					// the tip again. Otherwise it stays false until Update finishes the spin.
					if (mDialData.nums == 0)
					{
						canOp = true;
					}
					if (mDialData.nums > 0)
					{
						GGameMsgProcess.GetInstance().SendDialPacket();
						isPlayGame = false;
					}
					else
					{
						Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1066), isBanEvent:false);
					}
				}
			}
		}
	}

	void ClickBtn(GameObject goObj)
	{
		var index = goObj.name;
		switch (index)
		{
			case "btnFlash":
				{
					// Refresh is refused when no spins remain. Otherwise a confirm panel built
					// with the text argument "20" leads to okCallback.
					if (mDialData.nums <= 0)
					{
						Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3037), isBanEvent:false);
						return;
					}
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3036, "20"), okCallback);
				}
				break;
			case "btnGan":
								
				break;
			default: break;
		}
	}

	public void okCallback(object obj)
	{
		// At 20 diamonds or fewer, a buy-diamond prompt also opens, and the refresh request
		// (argument 1) is still sent in both cases.
		if (Singleton<DataPool>.Instance.roleInfo.diamond <= 20)
		{
			Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
		}
		GGameMsgProcess.GetInstance ().SendGetDialPacket (1);
	}


	void setLabNumColor(UILabel lab, bool flag)
	{
		if (flag)
		{
			lab.color = Color.green;
		}
		else
		{
			lab.color = Color.red;
		}
	}
	
	//更新UI
	public void GetUpdateInfo()
	{
		labDialNums.text = GameTools.GetErrCodeText(2057, mDialData.nums.ToString());
		setLabNumColor (labLoginNum, mDialData.login);
		setLabNumColor (labVIPNum, Singleton<DataPool>.Instance.roleInfo.vipLv > 0);
		setLabNumColor (labChargeNum, mDialData.charge);
		// Cells are filled in listDialId order, so the list must not be longer than cells.
		for (int i = 0; i < mDialData.listDialId.Count; i++)
		{
			cells[i].Create(mDialData.listDialId[i]);
		}
		leftPanel.SetActive(true);
		rightPanel.SetActive(true);
	}

	void sendGetDialpacket()
	{
		GGameMsgProcess.GetInstance ().SendGetDialPacket (0);
	}

	public void GetReward()
	{
		// The bonus panel's close button is toggled here for the spin, and ShowCommandPanel calls
		// it again with true afterwards.
		if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel].isVisable)
		{
			Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel].mRoot.GetComponent<BonusPanel>().SetCloseButtonDisable(false);
		}
		moveIndex = 0;
		// If no cell holds nDialId, targetIndex keeps its value from the previous spin.
		for (int i = 0; i < cells.Length; i++)
		{
			if (cells[i].nowId == mDialData.nDialId)
			{
				targetIndex = i;
				break;
			}
		}
		// Integer division makes this a multiple of 8. For example, power 85 gives 8 * 8 = 64
		// steps, and power below 10 gives none.
		int nSpeedAddIndex = power / 10 * 8;

		move = true;
		moveTime = 0;
		curIndexTime = 0;
		// The y component carries the delay. It starts at fMaxTimeStar/10 seconds (0.2 with the
		// defaults) and moves toward fMinTimeStar/10.
		Vector3 start = new Vector3(0, fMaxTimeStar, 0);
		Vector3 end = new Vector3(3, fMinTimeStar, 0);
		// The first quarter speeds up and the second quarter holds that speed. The next half
		// mirrors the first half back down, and targetIndex extra steps follow. Because
		// nSpeedAddIndex is a multiple of 8, the highlight is back on cell 0 before those extra
		// steps and stops on cells[targetIndex].
		arrtimeMOve = new float[nSpeedAddIndex + targetIndex];
		int halfCount = nSpeedAddIndex / 4;
		for (int i = 0; i < halfCount; i++)
		{
			Vector3 temp = Vector3.Slerp(start, end, i/(float)halfCount);
			 arrtimeMOve[i] = temp.y / 10;
		}

		for (int i = 0; i < halfCount; i++)
		{
			arrtimeMOve[i + halfCount] = arrtimeMOve[halfCount - 1];
		}
		  
		for (int i = 0, j = halfCount * 2 - 1; i < halfCount * 2;i++,j--)
		{
			arrtimeMOve[i + halfCount * 2] = arrtimeMOve[j];
		}
		for (int i = 0; i < targetIndex; i++)
		{
			arrtimeMOve[nSpeedAddIndex + i] = arrtimeMOve[0];
		}

		ShowRound();
	}

	void Update()
	{
		if (startMove)
		{
			// Scrubs the lever clip to the same drag fraction OnPress uses for power: 0 above the
			// press point, otherwise distance/125 capped at 0.9.
			if (Input.mousePosition.y > startPos.y)
			{
				animator.Play("拉杆",-1,0);
			}
			else
			{
				float fTemp = 0;
				fTemp = Vector2.Distance((Vector2)Input.mousePosition, (Vector2)startPos)/125;
				if(fTemp > 0.9f) fTemp = 0.9f;
				animator.Play("拉杆",-1,fTemp );
			}
		}

		if (move)
		{
			// At most one step advances per frame. The leftover time is carried into the next
			// step, so uneven frame times do not lengthen the spin.
			moveTime += Time.deltaTime;
			if (curIndexTime < arrtimeMOve.Length)
			{
				if (moveTime >= arrtimeMOve[curIndexTime])
				{
					moveIndex++;

					ShowRound();
					moveTime -= arrtimeMOve[curIndexTime];
					curIndexTime++;

				}	
			}


			// This is also reached on the first moving frame when the table is empty, that is,
			// when power is under 10 and targetIndex is 0.
			if (curIndexTime >= arrtimeMOve.Length )
			{
				move = false;
				canOp = true;
				Invoke("ShowCommandPanel", 1);
			}
		}
	}

	void ShowRound()
	{
		for (int i = 0; i < cells.Length; i++)
		{
			// Lights only the cell at moveIndex % 8 and clears the rest.
			if (i == moveIndex % 8)
			{
				cells[i].AnimSelect(true);
			}
			else
			{
				cells[i].AnimSelect(false);
			}
		}
	}
	public void SetIsPlayGame()
	{
		isPlayGame=true;
		GGameMsgProcess.GetInstance().SendGetDialPacket(2);
	}
	void ShowCommandPanel()
	{
		CommonReward reward = new CommonReward();
		ItemDrop drop = new ItemDrop();
		// Builds a one-entry reward with type 1 for a soul and 0 for an item, following the same
		// soul-first rule as DialItemInfo.
		StaticDialDropVo vo = Singleton<StaticDataPool>.Instance.staticDialDropPool.GetStaticDataVo(mDialData.nDialId);
		if (vo.soul_id > 0)
		{
			drop.itemId = vo.soul_id;
			drop.num = vo.num;
			drop.type = 1;
		}
		else
		{
			drop.itemId = vo.item_id;
			drop.num = vo.num;
			drop.type = 0;
		}
		reward.item.Add(drop);
		Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, SetIsPlayGame);
		for (int i = 0; i < cells.Length; i++)
		{
			cells[i].AnimSelect(false);
		}

		if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel].isVisable)
		{
			Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel].mRoot.GetComponent<BonusPanel>().SetCloseButtonDisable(true);
		}
	}
}
