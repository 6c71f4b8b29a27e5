/*
 * Attack states for summoned units. The plain summon state behaves exactly like a soldier. The
 * JuShou variant cycles normal-attack animation suffixes, read once from the rate field of the
 * zhaohuan config entry whose effect is zhaohuan_jushou and split by commas. It picks a suffix
 * with the attack cursor modulo their count.
 */
using System;
using com.lorlatra.mapmodule;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class AttackZhaoHuanStateV4 : AttackSoliderStateV4
	{
		public AttackZhaoHuanStateV4(string stateName, NormalControl selfControl)
			: base(stateName, selfControl)
		{
		}
	}

	public class AttackZhaoHuanJuShouStateV4 : AttackZhaoHuanStateV4
	{
		public AttackZhaoHuanJuShouStateV4(string stateName, NormalControl selfControl)
			: base(stateName, selfControl)
		{
		}

		public string[] _anim_sequence;
		public string[] anim_sequence
		{
			get
			{
				if (_anim_sequence == null)
				{
					zhaohuan  vo = Singleton<StaticDataPool>.Instance.configZhaoHuanPoolV2._datapool.Find(t => t.effect == EffectTypeV2.zhaohuan_jushou.ToString());
					_anim_sequence = vo.rate.Split(',');
				}
				return _anim_sequence;
			}
		}

		public override string noramlAttackName()
		{
			int cursor = curNormalAttack_Cursor % anim_sequence.Length;

			string name = (this.fightData.ai_Type == AIType.JinZhang ? "jinZhan_normalAttack" : "yuanCheng_normalAttack") + anim_sequence[cursor];
			return name;
		}
	}
}
