/*
 * Fills one prize row of the wheel from static data. Create looks up a wheel-drop record by id,
 * then shows either a hero entry or an item entry, depending on whether the record has a soul id.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
using JNDebugger;

public class DialItemInfo : MonoBehaviour
{
	public UILabel txtName;
	public UILabel txtDesc;

	public void Create(int id)
	{
		var vo = Singleton<StaticDataPool>.Instance.staticDialDropPool.GetStaticDataVo(id);
		// A positive soul_id takes precedence. item_id is read only when soul_id is zero or
		// negative.
		if (vo.soul_id > 0)
		{
			var voItem = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t) { return t.id == vo.soul_id; });
			Debugger.Log("idsoul:" + vo.soul_id);
			Debugger.Log("描述:" + voItem.desc);
			txtName.text = voItem.name;
			txtDesc.text = GameTools.GetErrCodeText(8039);
		}
		else
		{
			var voItem = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(delegate(ConfigItemVo t) { return t.id == vo.item_id; });
			Debugger.Log("iditem:" + vo.item_id);
			Debugger.Log("描述:" + voItem.desc);
			txtName.text = voItem.name;
			txtDesc.text = GameMain.Instance.dataPool.getTypeName((ItemType)voItem.type);
		}
	}
}
