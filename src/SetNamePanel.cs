/*
 * Nickname dialog with three modes, chosen by flags that must be set before `Start` runs: guide,
 * HeFu rename, and normal. OK rejects mask words and characters outside the Basic Multilingual
 * Plane. It may then ask to confirm a paid rename before `sendChangeName` checks the UTF-8 length
 * and sends a `ChangeNamePacket`. The change-name response, and every exit button, goes through
 * `close`, which removes the listener and destroys the dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;

public class SetNamePanel : MonoBehaviour {

	public GameObject okBtn0;
	public GameObject okBtn1;
	public GameObject cancelBtn;
    public GameObject randomBtn;
	public UILabel nameTxt;
	public UILabel labChangeNameCost;
	public UILabel labHeFuTip;
	private bool isGuide;
	private bool isHeFuChangeName;

	public GameObject goConsume;

	/// <summary>
	/// Read only in `Start` and `onClick`, so call it before the first frame.
	/// </summary>
	public void SetOpenTypePanel(bool isGuide = false)
	{
		this.isGuide = isGuide;
	}
	public void SetHeFuChangeName(bool isHeFu)
	{
	    this.isHeFuChangeName = isHeFu;
	}


    void Start()
    {
        UIEventListener.Get(okBtn0).onClick = onClick;
        UIEventListener.Get(okBtn1).onClick = onClick;
        UIEventListener.Get(cancelBtn).onClick = onClick;
        UIEventListener.Get(randomBtn).onClick = onClick;
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CHANGENAME, resp_changeName);
		// The HeFu tip stays hidden in every mode except the HeFu rename.
		labHeFuTip.gameObject.SetActive (false);
        if (isGuide)
        {
			goConsume.SetActive(false);
			okBtn0.SetActive(true);
			nameTxt.text = GameTools.GetErrCodeText(1104);
            GetComponent<UIPanel>().depth = 1005;
        }else if(isHeFuChangeName)
		{
			goConsume.SetActive(false);
			okBtn0.SetActive(true);
			nameTxt.text = GameTools.GetErrCodeText(1104);
			GetComponent<UIPanel>().depth = 1005;
			labHeFuTip.gameObject.SetActive (true);

		}else
        { 
			var model = Singleton<DataPool>.Instance.roleModel;
			// With two or more earlier renames, the current nickname is prefilled and the panel
			// uses depth 350. In this case the cost label stays visible, because only the other
			// path hides it.
			if (model.change_names >= 2)
			{
				GetComponent<UIPanel>().depth = 350;
				nameTxt.text = Singleton<DataPool>.Instance.roleInfo.nickname;
				goConsume.SetActive(true);
				okBtn0.SetActive(false);
			    return;
			}
			goConsume.SetActive(true);
			labChangeNameCost.gameObject.SetActive (false);
			okBtn0.SetActive (false);
            nameTxt.text = GameTools.GetErrCodeText(1104);
            GetComponent<UIPanel>().depth = 1005;

			
        }
	}

	void randomName(){

		List<CfgRandomNameVo> xingList = new List<CfgRandomNameVo>();
		List<CfgRandomNameVo> mingList1 = new List<CfgRandomNameVo>();
		List<CfgRandomNameVo> mingList2 = new List<CfgRandomNameVo>();
		foreach(var cfg in Singleton<StaticDataPool>.Instance.configRandomNamePool.getList()){
			// Splits names by id. Ids up to `roleNameXingMustId` go in the first list, ids above
			// it up to `roleNameMingMustId` go in the second, and all higher ids go in the third.
			if(cfg.id <= AppConst.roleNameXingMustId){
                xingList.Add(cfg);
			}else if(cfg.id > AppConst.roleNameXingMustId && cfg.id <= AppConst.roleNameMingMustId){
                mingList1.Add(cfg);
			}else{
                mingList2.Add(cfg);
			}
		}
		System.Random rand = new System.Random();
		// `Next(1, Count)` yields an index from 1 to Count-1. For example, a list of 5 gives 1 to
		// 4.
		int n1 = rand.Next(1,xingList.Count);
		System.Random rand1 = new System.Random();
		int n2 = rand1.Next(1,mingList1.Count);
		System.Random rand2 = new System.Random();
		int n3 = rand2.Next(1,mingList2.Count);

		// Joins a first-list name, a second-list name, a middle dot and a third-list name, in that
		// order.
		nameTxt.text =GameTools.GetArrStringToString(new string[]{xingList[n1].name, mingList1[n2].name,"·",mingList2[n3].name});

	}


    void onClick(GameObject goObj)
    {
		// Used only as the number shown in the confirmation text.
		int cost = 100;
        switch (goObj.name)
        {
            case "backBtn":
                close();
                break;
            case "okBtn0":
            case "okBtn1":
				{
					if (Singleton<StaticDataPool>.Instance.configMaskWordPool.GetInMaskWordBeing(nameTxt.text))
					{
						Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8115), 0f, false);
						return;
					}
					// `\p{Cs}` matches UTF-16 surrogate halves, so any character outside the Basic
					// Multilingual Plane, such as most emoji, gets the same rejection as a masked
					// word.
					bool bIsEmoji = Regex.IsMatch(nameTxt.text , @"\p{Cs}");
					if(bIsEmoji)
					{
						Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8115), 0f, false);
						return;
					}
					if (isGuide || isHeFuChangeName)
					{
						sendChangeName(null);
					}else if (!isHeFuChangeName && Singleton<DataPool>.Instance.roleModel.change_names > 2)
					{
						if (Singleton<DataPool>.Instance.roleInfo.diamond < GameTools.GetConstForClientValue(85))
						{
							Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), new CallBackFunctionWithObject(GameTools.buyDiamond));
						}
						else
						{
							Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8116, cost.ToString()), sendChangeName);
						}

					}
					else
					{
						sendChangeName(null);
					}
					
				}
				break;
			case "cancelBtn":
				close();
			break;
            case "randomBtn":
                randomName();
                break;
        }
    }
    void sendChangeName(object obj)
    {
		var bytes =System.Text.Encoding.UTF8.GetBytes(nameTxt.text);
		int tmpnameLen = bytes.Length;
		// The byte limit is three times `roleNameLimitLength`. With a limit of 6, that allows 18
		// bytes: 6 three-byte UTF-8 characters, or 18 ASCII letters.
		if (tmpnameLen <= AppConst.roleNameLimitLength * 3) {
			ChangeNamePacket packet = new ChangeNamePacket ();
			packet.data.nickname = nameTxt.text;
			GameMain.Instance.Send (packet);
		} else {
			Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (2122), 0, false);
		}
    }

    void resp_changeName(object obj)
    {
		// On the two R2 platform types, the R2 user id and the stored nickname are passed to
		// `helpShiftlogin` before the dialog closes.
		if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
		{
            (PlatformManager.platform as R2Platform).helpShiftlogin(Singleton<RoleModel>.Instance.r2Uid,  GameMain.Instance.dataPool.roleInfo.nickname);
		}
        close();
    }

	void close(){
		// Every exit path calls this, so the listener added in `Start` is removed before the
		// object is destroyed.
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CHANGENAME, resp_changeName);
		Destroy(gameObject);
	}
}
