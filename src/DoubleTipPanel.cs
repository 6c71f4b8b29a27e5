/*
 * Fills the weekly cells by position, giving cell i entry i of the weal-week pool, which must hold
 * at least as many entries as there are cells, and shows activity 3's description.
 */
using UnityEngine;

public class DoubleTipPanel : MonoBehaviour
{
	public DoubleTipCell[] cells;
	public UILabel txtTime;
	public UILabel txtDesc;


	void Start()
	{
		for (int i = 0; i < cells.Length; i++)
		{
			cells[i].Create(Singleton<StaticDataPool>.Instance.staticWealWeekPool._datapool[i]);
		}

		var vo = Singleton<StaticDataPool>.Instance.staticActivityPool.GetStaticDataVo(3);
		txtDesc.text = vo.desc;
	}
}
