/*
 * Holds one row of a buy-energy table as three integers read from a split string row, and prints
 * itself through reflection. The constructor fills id, cost and energy from positions 0 to 2.
 * ToString finds the public instance fields at runtime, so any public field added later appears in
 * its output without changing that method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

public class CfgBuyEnergyVo
{
	public int id;
	public int cost;
	public int energy;

	/// <summary>
	/// A null row, which is the default, leaves every field at 0. A shorter array or a non-numeric
	/// cell makes the indexing or Int32.Parse throw.
	/// </summary>
	public CfgBuyEnergyVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = System.Int32.Parse(arr[0]);
			this.cost = System.Int32.Parse(arr[1]);
			this.energy = System.Int32.Parse(arr[2]);
		}
	}

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(" { ");

        FieldInfo[] fields = this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);

        foreach (FieldInfo field in fields)
        {
            object value = field.GetValue(this);

            if (value == null)
            {
                continue;
            }

            if (field.FieldType.GetInterface(typeof(IEnumerable<>).FullName) != null)
            {
                System.Collections.IEnumerable es = (System.Collections.IEnumerable)field.GetValue(this);

                sb.Append("  " + field.Name + " [ ");

                foreach (object o in es)
                {
                    sb.Append("  " + o.ToString());
                }

                sb.Append(" ] ");
            }
            else
            {
                sb.Append(" " + field.Name + " : " + value.ToString());
            }
        }

        sb.Append(" } ");

        return sb.ToString();
    }
}
