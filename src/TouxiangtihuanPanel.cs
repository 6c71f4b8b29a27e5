/*
 * Lists the head frames the player can choose from. Start registers for the head-frame response
 * and then sends the request. When the response arrives, it is deserialized and one touxiangtiaoK
 * row is added to the grid for each frame known to the server. Rows for completed frames come
 * first, then frames still in progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyraNia.Resource;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using UnityEngine;

public class TouxiangtihuanPanel : MonoBehaviour
{
	public GameObject btnClose;

	public UIGrid grid;

	public Transform ts;

	private GetHeadframesResponse res;

	private List<StaticHeadFrameVo> dpl;

	private void Start()
	{
		UIEventListener.Get(btnClose).onClick = BtnClick;
		// The listener is added before the request is sent, so the response cannot arrive
		// unhandled.
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_HEADFRAME, OnHeadFrame);
		GetHeadFramePacket packet = new GetHeadFramePacket();
		GameMain.Instance.Send(packet);
	}

	private void OnHeadFrame(object obj)
	{
		// The response payload is a protobuf byte array.
		Stream stream = new MemoryStream((byte[])obj);
		res = Serializer.Deserialize<GetHeadframesResponse>(stream);
		ShowView();
	}

	private void ShowView()
	{
		// Two passes over the static frame list. The first keeps frames whose TaskUnit has num >=
		// max_num, the second those below max_num. Frames with no TaskUnit are left out. For
		// example, static [A, B, C] with A at 1/3, B at 3/3 and C absent gives [B, A].
		dpl = new List<StaticHeadFrameVo>();
		for (int i = 0; i < Singleton<StaticDataPool>.Instance.staticHeadFramePool._datapool.Count; i++)
		{
			TaskUnit taskUnit = res.unit.Find((TaskUnit p) => p.id == Singleton<StaticDataPool>.Instance.staticHeadFramePool._datapool[i].id);
			if (taskUnit != null && taskUnit.num >= taskUnit.max_num)
			{
				dpl.Add(Singleton<StaticDataPool>.Instance.staticHeadFramePool._datapool[i]);
			}
		}
		for (int j = 0; j < Singleton<StaticDataPool>.Instance.staticHeadFramePool._datapool.Count; j++)
		{
			TaskUnit taskUnit2 = res.unit.Find((TaskUnit p) => p.id == Singleton<StaticDataPool>.Instance.staticHeadFramePool._datapool[j].id);
			if (taskUnit2 != null && taskUnit2.num < taskUnit2.max_num)
			{
				dpl.Add(Singleton<StaticDataPool>.Instance.staticHeadFramePool._datapool[j]);
			}
		}
		GameObject original = GameTools.LoadAsset<GameObject>(UI.HeadPortraitPanel, ".prefab");
		for (int k = 0; k < dpl.Count; k++)
		{
			GameObject gameObject = NGUITools.AddChild(grid.gameObject, original);
			gameObject.GetComponent<touxiangtiaoK>().Create(dpl[k], res);
			// The grid is repositioned after every added row.
			grid.Reposition();
		}
	}

	private void BtnClick(GameObject goObj)
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void OnDestroy()
	{
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_HEADFRAME, OnHeadFrame);
	}
}
