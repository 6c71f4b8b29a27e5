/*
 * Draws one head-frame row with the player's avatar, the frame's name and description, an in-use
 * marker and a lock. Clicking the row asks the server to switch to this frame. Create stores the
 * static frame and the server response so that later avatar, role-info and cache responses can
 * redraw the row through OnUpdate.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class touxiangtiaoK : MonoBehaviour
{
	public UI2DSprite kuan;

	public UI2DSprite icon;

	public UILabel kuanName;

	public UILabel requireDesc;

	public GameObject goUse;

	public GameObject goLock;

	private GetHeadframesResponse headVo;

	private StaticHeadFrameVo staticVo;

	private void Start()
	{
		UIEventListener.Get(base.gameObject).onClick = BtnClick;
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CHANGEAVATAR, OnUpdate);
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ROLE_INFO, OnUpdate);
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CACHE, OnUpdate);
	}

	/// <summary>
	/// Redraws from the stored values so goUse follows the frame currently equipped.
	/// </summary>
	private void OnUpdate(object obj)
	{
		Create(staticVo, headVo);
	}

	private void BtnClick(GameObject goObj)
	{
		TaskUnit taskUnit = headVo.unit.Find((TaskUnit p) => p.id == staticVo.id);
		// A request is sent only when the server listed this frame and it is not already equipped.
		// Completion (num against max_num) is not checked here.
		if (taskUnit != null && Singleton<DataPool>.Instance.roleInfo.headframe != staticVo.id)
		{
			ChangeAvatarPacket changeAvatarPacket = new ChangeAvatarPacket();
			changeAvatarPacket.data.headframe = staticVo.id;
			GameMain.Instance.Send(changeAvatarPacket);
		}
	}

	public void Create(StaticHeadFrameVo stVo, GetHeadframesResponse res)
	{
		staticVo = stVo;
		headVo = res;
		GameTools.ShowHeadFrame(kuan, staticVo.id);
		GameTools.ShowSoulQIcon(icon, Singleton<DataPool>.Instance.roleInfo.avatarId);
		kuanName.text = stVo.name;
		requireDesc.text = stVo.desc;
		// goUse is shown only on the row whose frame id equals the role's current head frame.
		goUse.SetActive(Singleton<DataPool>.Instance.roleInfo.headframe == stVo.id);
		TaskUnit taskUnit = res.unit.Find((TaskUnit p) => p.id == staticVo.id);
		// With no TaskUnit for this frame, goLock keeps whatever state it already had. Otherwise
		// it is shown while num < max_num, so 2 of 5 is locked and 5 of 5 is not.
		if (taskUnit != null)
		{
			if (taskUnit.num < taskUnit.max_num)
			{
				goLock.SetActive(true);
			}
			else
			{
				goLock.SetActive(false);
			}
		}
	}

	private void OnDestroy()
	{
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CHANGEAVATAR, OnUpdate);
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_ROLE_INFO, OnUpdate);
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CACHE, OnUpdate);
	}
}
