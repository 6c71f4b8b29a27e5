/*
 * Reads a 35-column item row into public fields and maps an ItemType to a display label. The
 * constructor fills fields strictly by column index, converts columns 1 and 3 through
 * GameTools.GetErrCodeText, and parses columns 14 to 33 as invariant-culture doubles. getTypeName
 * reads no field, so it returns the same label on any instance, including one built from a null
 * row.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class ConfigItemVo
{
    public int id;
    public string name;
    public int icon;
    public string desc;
    public int level;
    public int type;
    public int quality;
    public int skill_id;
    public int sell_price;
    public int overlay;
    public string origin;
    public int use_type;
    public int value1;
    public string value2;
    public double hp_up_lv;
    public double atk_up_lv;
    public double def_up_lv;
    public double light_resist_up_lv;
    public double entity_resist_up_lv;
    public double dec_damage_up_lv;
    public double inc_damage_up_lv;
    public double hp;
    public double atk;
    public double def;
    public double crit;
    public double dodge;
    public double light_resist;
    public double entity_resist;
    public double dec_damage;
    public double inc_damage;
    public double fire_range;
    public double move_speed;
    public double atk_speed;
    public double crit_multi;
    public string server_name;

    /// <summary>
    /// Omitting the row or passing null leaves all fields at their defaults. Otherwise at least 35
    /// cells are needed and every numeric cell must parse, or an exception escapes the constructor.
    /// </summary>
    public ConfigItemVo(string[] arr = null)
    {
        if (arr != null)
        {
            this.id = int.Parse(arr[0]);
            this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
            this.icon = int.Parse(arr[2]);
            this.desc = GameTools.GetErrCodeText(int.Parse(arr[3]));
            this.level = int.Parse(arr[4]);
            this.type = int.Parse(arr[5]);
            this.quality = int.Parse(arr[6]);
            this.skill_id = int.Parse(arr[7]);
            this.sell_price = int.Parse(arr[8]);
            this.overlay = int.Parse(arr[9]);
            // Apart from server_name, origin and value2 in columns 10 and 13 are the only text
            // columns stored exactly as read.
            this.origin = arr[10];
            this.use_type = int.Parse(arr[11]);
            this.value1 = int.Parse(arr[12]);
            this.value2 = arr[13];
            // Columns 14 to 33 use the invariant culture, so "1.25" parses as 1.25 on any device
            // locale.
            this.hp_up_lv = Double.Parse(arr[14], System.Globalization.CultureInfo.InvariantCulture);
            this.atk_up_lv = Double.Parse(arr[15], System.Globalization.CultureInfo.InvariantCulture);
            this.def_up_lv = Double.Parse(arr[16], System.Globalization.CultureInfo.InvariantCulture);
            this.light_resist_up_lv = Double.Parse(arr[17], System.Globalization.CultureInfo.InvariantCulture);
            this.entity_resist_up_lv = Double.Parse(arr[18], System.Globalization.CultureInfo.InvariantCulture);
            this.dec_damage_up_lv = Double.Parse(arr[19], System.Globalization.CultureInfo.InvariantCulture);
            this.inc_damage_up_lv = Double.Parse(arr[20], System.Globalization.CultureInfo.InvariantCulture);
            this.hp = Double.Parse(arr[21], System.Globalization.CultureInfo.InvariantCulture);
            this.atk = Double.Parse(arr[22], System.Globalization.CultureInfo.InvariantCulture);
            this.def = Double.Parse(arr[23], System.Globalization.CultureInfo.InvariantCulture);
            this.crit = Double.Parse(arr[24], System.Globalization.CultureInfo.InvariantCulture);
            this.dodge = Double.Parse(arr[25], System.Globalization.CultureInfo.InvariantCulture);
            this.light_resist = Double.Parse(arr[26], System.Globalization.CultureInfo.InvariantCulture);
            this.entity_resist = Double.Parse(arr[27], System.Globalization.CultureInfo.InvariantCulture);
            this.dec_damage = Double.Parse(arr[28], System.Globalization.CultureInfo.InvariantCulture);
            this.inc_damage = Double.Parse(arr[29], System.Globalization.CultureInfo.InvariantCulture);
            this.fire_range = Double.Parse(arr[30], System.Globalization.CultureInfo.InvariantCulture);
            this.move_speed = Double.Parse(arr[31], System.Globalization.CultureInfo.InvariantCulture);
            this.atk_speed = Double.Parse(arr[32], System.Globalization.CultureInfo.InvariantCulture);
            this.crit_multi = Double.Parse(arr[33], System.Globalization.CultureInfo.InvariantCulture);
            this.server_name = arr[34];
        }


    }

    /// <summary>
    /// The label is looked up by the enum's integer value, so the array order must match the
    /// ItemType numbering: value 0 gives the first label and value 21 gives the last.
    /// </summary>
    public string getTypeName(ItemType itemType)
    {
        // The array has 22 entries and is rebuilt on each call. An ItemType whose integer value is
        // negative, or 22 or more, throws IndexOutOfRangeException.
        string[] requestText = {"其他" , "武器", "装甲", "护盾", "核心", "强化部件", "外挂部件", "机娘图纸", "装备碎片", "礼包", "宝箱", "钥匙", "药剂", "机娘进阶材料 ","商店刷新令 ","母舰改良图纸","能源核心",
        "比武令","支票","母舰建造材料","机娘经验芯片","扫荡券"
        };

        return requestText[(int)itemType];
    }
}
