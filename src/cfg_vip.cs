/*
 * Holds three row-based VIP tables: per-level values, paired description and number texts, and a
 * small power table. Each constructor treats a null row, which is the default, as an empty record
 * with numbers at 0 and strings at null, and otherwise parses cells strictly by column position.
 * Description columns arrive as integers and are converted by GameTools.GetErrCodeText, while the
 * other text cells are stored unchanged.
 */
using com.lorlatra.battlemodule;
using System;
using UnityEngine;
using Random = System.Random;

public class CfgVipVo
{

	public int id;
	public int exp;
	public int up_equip_lv_crit;
	public int arena_atk_num;
	public int arena_buy_atk_num;
	public int black_store_refresh_num;
	public int black_store_grid_num;
	public int gold_buy_num;
	public int energy_buy_num;
	public string desc;
	public int vip_gift_id;
	public int vip_gift_old_price;
	public int vip_gift_price;
	public int ectype_reset_num;
	public int gold_buy_rate;
	
	
	public double gold_buy_multi;
	public double tower_gold_multi;

	public int daily_sweep_card;
	public int event_double_drop_buy;

	/// <summary>
	/// A non-null row needs 19 cells, columns 0 to 18, and column 9 is the only one passed to
	/// GetErrCodeText.
	/// </summary>
	public CfgVipVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id   = System.Int32.Parse(arr[0]);
			this.exp    = System.Int32.Parse(arr[1]);
			this.up_equip_lv_crit = System.Int32.Parse(arr[2]);
			this.arena_atk_num = System.Int32.Parse(arr[3]);;
			this.arena_buy_atk_num   = System.Int32.Parse(arr[4]);
			this.black_store_refresh_num  = System.Int32.Parse(arr[5]);
			this.black_store_grid_num  = System.Int32.Parse(arr[6]);
			this.gold_buy_num  = System.Int32.Parse(arr[7]);
			this.energy_buy_num  = System.Int32.Parse(arr[8]);
		    this.desc = GameTools.GetErrCodeText(int.Parse(arr[9]));
		    this.vip_gift_id  = System.Int32.Parse(arr[10]);
			this.vip_gift_old_price   = System.Int32.Parse(arr[11]);
			this.vip_gift_price = System.Int32.Parse(arr[12]);
			this.ectype_reset_num = System.Int32.Parse(arr[13]);
			this.gold_buy_rate = System.Int32.Parse(arr[14]);
			// The two multipliers in columns 15 and 16 are doubles parsed with the invariant
			// culture, so "1.5" gives 1.5 on every locale.
			this.gold_buy_multi = System.Double.Parse(arr[15], System.Globalization.CultureInfo.InvariantCulture);
			this.tower_gold_multi= System.Double.Parse(arr[16], System.Globalization.CultureInfo.InvariantCulture);

            this.daily_sweep_card = int.Parse(arr[17]);

		    this.event_double_drop_buy = int.Parse(arr[18]);
		}
	}


	
}

public class CfgVipDescVo
{

	public int id;
	public string des1;
	public string num1;
	public string des2;
	public string num2;
	public string des3;
	public string num3;
	public string des4;
	public string num4;
	public string des5;
	public string num5;
	public string des6;
	public string num6;
	public string des7;
	public string num7;
	public string des8;
	public string num8;
	public string des9;
	public string num9;
	public string des10;
	public string num10;
	/// <summary>
	/// Cells alternate from column 1: desN comes from column 2N-1 through GetErrCodeText, and numN
	/// comes from column 2N as raw text. So des10 and num10 read columns 19 and 20, and a row needs
	/// 21 cells.
	/// </summary>
	public CfgVipDescVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id   = System.Int32.Parse(arr[0]);
			this.des1  = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.num1  = arr[2];
			this.des2  = GameTools.GetErrCodeText(int.Parse(arr[3]));
			this.num2  = arr[4];
			this.des3  = GameTools.GetErrCodeText(int.Parse(arr[5]));
			this.num3  = arr[6];
			this.des4  = GameTools.GetErrCodeText(int.Parse(arr[7]));
			this.num4  = arr[8];
			this.des5  = GameTools.GetErrCodeText(int.Parse(arr[9]));
			this.num5  = arr[10];
			this.des6  = GameTools.GetErrCodeText(int.Parse(arr[11]));
			this.num6  = arr[12];
			this.des7  = GameTools.GetErrCodeText(int.Parse(arr[13]));
			this.num7  = arr[14];
			this.des8  = GameTools.GetErrCodeText(int.Parse(arr[15]));
			this.num8  = arr[16];
			this.des9  = GameTools.GetErrCodeText(int.Parse(arr[17]));
			this.num9  = arr[18];
			this.des10  = GameTools.GetErrCodeText(int.Parse(arr[19]));
			this.num10  = arr[20];
		}
	}

}


public class CfgPowerVo
{
	public int id;
	public int power_1;
	public int power_2;
	public int power_3;

	/// <summary>
	/// Reads an id and three integer power values from columns 0 to 3.
	/// </summary>
	public CfgPowerVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = System.Int32.Parse(arr[0]);
			this.power_1  = System.Int32.Parse(arr[1]);
			this.power_2  = System.Int32.Parse(arr[2]);
			this.power_3 = System.Int32.Parse(arr[3]);
		}
	}
}
