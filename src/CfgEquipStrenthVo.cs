/*
 * Maps one ten-column row of an equipment strengthening table onto public fields; a null or
 * omitted row leaves every field at its default.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class CfgEquipStrenthVo
{
    public int id;
    public int quality;
    public int type;
    public int strenthLv;
    public double attributeUp;
    public int costId;
    public int costNum;
    public int singleCost;
    public int sumCost;
    public int rateSuccess;

    public CfgEquipStrenthVo(string[] arr = null)
    {
        if (arr != null)
        {
            this.id = System.Int32.Parse(arr[0]);
            this.quality = System.Int32.Parse(arr[1]);
            this.type = System.Int32.Parse(arr[2]);
            this.strenthLv = System.Int32.Parse(arr[3]);
            // attributeUp is parsed with the invariant culture, so the cell must use '.' as its
            // decimal point: "0.15" gives 0.15 on every device locale.
            this.attributeUp = System.Double.Parse(arr[4], System.Globalization.CultureInfo.InvariantCulture);
            this.costId = System.Int32.Parse(arr[5]);
            this.costNum = System.Int32.Parse(arr[6]);
            this.singleCost = System.Int32.Parse(arr[7]);
            this.sumCost = System.Int32.Parse(arr[8]);
            this.rateSuccess = System.Int32.Parse(arr[9]);
        }
    }
}
