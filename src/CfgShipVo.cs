/*
 * Parses a 44-column ship configuration row into public fields and answers per-slot lookups on the
 * eight lattice columns. The constructor reads columns 0 to 43 strictly by position, so inserting
 * a column in the source table shifts every later field. Columns 1, 6 and 43 arrive as integers
 * and are replaced by whatever GameTools.GetErrCodeText returns for them. GetEquipSlotState turns
 * a zero-based slot index into one of lattice1 to lattice8, which lets a caller loop over the
 * slots by index.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class CfgShipVo
{

	public int id;
	public string name;
	public int avatar_id;
	public int level;
	public int quality;
	public int damage_type;
	public string desc;
	public double morale;
	public double morale_max;
	public double morale_recover;
	public double atk;
	public double inc_damage;
	public double atk_all_add;
	public double def_all_add;
	public double hp_all_add;
	public double inc_damage_all_add;
	public double light_resist_all_add;
	public double entity_resist_all_add;

	/// <summary>
	/// These eight values come from columns 18 to 25; GetEquipSlotState is the indexed way to read
	/// them.
	/// </summary>
	public int lattice1;
	public int lattice2;
	public int lattice3;
	public int lattice4;
	public int lattice5;
	public int lattice6;
	public int lattice7;
	public int lattice8;

	public int durable;
	public int win_durable;
	public int lose_durable;

	public int money;


	 
	public int lan_skill ;
	public int lan_skill_up;

	public int ship_skill;
	public int ship_skill_lvup;

	public int ecm_skill;
	public int ecm_skill_lvup;

	public int combat_ecm_skill;
	public int combat_ecm_skill_lvup;

	public int charge_skill;
	public int charge_skill_lvup;

	 
	public int special_skill;

	public int basics_space;
	public int basics_space_lvup;


	public string ship_info;






	/// <summary>
	/// A null row, which is the default, returns an instance with every number at 0 and every
	/// string null. Otherwise each listed column must exist and parse, or the array index or Parse
	/// throws before the object is returned.
	/// </summary>
	public CfgShipVo(string[] arr = null)
	{

		if (arr !=null)
		{

			this.id = System.Int32.Parse(arr [0]);
            this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
		    this.avatar_id = System.Int32.Parse(arr [2]);
			this.level = System.Int32.Parse(arr [3]);
			this.quality = System.Int32.Parse(arr [4]);
			this.damage_type = System.Int32.Parse(arr [5]);

            this.desc = GameTools.GetErrCodeText(int.Parse(arr[6]));
			// The doubles in columns 7 to 17 use the invariant culture, so "1.5" parses the same
			// on every locale.
			this.morale = System.Double.Parse(arr [7], System.Globalization.CultureInfo.InvariantCulture);
			this.morale_max = System.Double.Parse(arr [8], System.Globalization.CultureInfo.InvariantCulture);
			this.morale_recover = System.Double.Parse(arr [9], System.Globalization.CultureInfo.InvariantCulture);
			this.atk = System.Double.Parse(arr [10], System.Globalization.CultureInfo.InvariantCulture);
			this.inc_damage = System.Double.Parse(arr [11], System.Globalization.CultureInfo.InvariantCulture);
			this.atk_all_add = System.Double.Parse(arr [12], System.Globalization.CultureInfo.InvariantCulture);
			this.def_all_add = System.Double.Parse(arr [13], System.Globalization.CultureInfo.InvariantCulture);
			this.hp_all_add = System.Double.Parse(arr [14], System.Globalization.CultureInfo.InvariantCulture);
			this.inc_damage_all_add = System.Double.Parse(arr [15], System.Globalization.CultureInfo.InvariantCulture);
			this.light_resist_all_add = System.Double.Parse(arr [16], System.Globalization.CultureInfo.InvariantCulture);
			this.entity_resist_all_add = System.Double.Parse(arr [17], System.Globalization.CultureInfo.InvariantCulture);

			this.lattice1 = System.Int32.Parse(arr [18]);
			this.lattice2 = System.Int32.Parse(arr [19]);
			this.lattice3 = System.Int32.Parse(arr [20]);
			this.lattice4 = System.Int32.Parse(arr [21]);
			this.lattice5 = System.Int32.Parse(arr [22]);
			this.lattice6 = System.Int32.Parse(arr [23]);
			this.lattice7 = System.Int32.Parse(arr [24]);
			this.lattice8 = System.Int32.Parse(arr [25]);

			this.durable = System.Int32.Parse(arr [26]);
			this.win_durable = System.Int32.Parse(arr [27]);
			this.lose_durable = System.Int32.Parse(arr [28]);

			this.money = System.Int32.Parse(arr [29]);


			 
			this.lan_skill = System.Int32.Parse(arr [30]);
			this.lan_skill_up = System.Int32.Parse(arr [31]);

			this.ship_skill = System.Int32.Parse(arr [32]);
			this.ship_skill_lvup = System.Int32.Parse(arr [33]);

			this.ecm_skill = System.Int32.Parse(arr [34]);
			this.ecm_skill_lvup = System.Int32.Parse(arr [35]);

			this.combat_ecm_skill = System.Int32.Parse(arr [36]);
			this.combat_ecm_skill_lvup = System.Int32.Parse(arr [37]);

			this.charge_skill = System.Int32.Parse(arr [38]);
			this.charge_skill_lvup = System.Int32.Parse(arr [39]);

			 
			this.special_skill = System.Int32.Parse(arr [40]);

			this.basics_space = System.Int32.Parse(arr [41]);
			this.basics_space_lvup = System.Int32.Parse(arr [42]);


			 
		    // Column 43 is the last one read, so a non-null row must have at least 44 cells.
		    this.ship_info = GameTools.GetErrCodeText(int.Parse(arr[43]));
		}
	
	}
	

	 

	/// <summary>
	/// Slot indexes are zero-based, so pos k returns lattice(k+1): pos 0 returns lattice1 and pos 7
	/// returns lattice8.
	/// </summary>
	public int   GetEquipSlotState(int  pos){

	switch (pos) {

		case 0:
			return this.lattice1;
		case 1:

			return this.lattice2;

		case 2:

			return this.lattice3;

		case 3:

			return this.lattice4;

		case 4:

			return this.lattice5;

		case 5:
			return this.lattice6;


		case 6:
			return this.lattice7;


		case 7:
			return this.lattice8;

	}

		// Any pos outside 0 to 7, including a negative one, reaches this line. For example, pos 8
		// throws with a message that ends in 8.
		throw new Exception ("this ? "+pos);

	}

}
