/*
 * Holds one guide step read from a seventeen-column row. Values sit in properties with private
 * setters, so only the constructor assigns them. Because the array argument is optional, calling
 * with no argument or with null gives numbers of 0 and strings of null.
 */
using UnityEngine;

public class StaticGuideVo {

    public int id { get; private set; }
    public int OpenType { get; private set; }
    public int OpenLevel { get; private set; }
    public string System { get; private set; }
    public string Path { get; private set; }
    public string BtnName { get; private set; }
    public string Really_btn { get; private set; }
    public float Btn_delay { get; private set; }
    public int GuideType { get; private set; }
    public string Desc { get; private set; }
    public int IsResponse { get; private set; }
    public int GoToId { get; private set; }
    public int PosDialogX { get; private set; }
    public int PosDialogY { get; private set; }
    public int PosArrowsX { get; private set; }
    public int PosArrowsY { get; private set; }

    public int IsUp { get; private set; }


    public StaticGuideVo (string[] arr = null) {
		if (arr != null) {
			id = int.Parse(arr[0]);
			OpenType = int.Parse(arr[1]);
			OpenLevel = int.Parse(arr[2]);
			System = arr[3];
			Path = arr[4];
			BtnName = arr[5];
            Really_btn = arr[6];
            // The class's own System property hides the System namespace inside this type, so
            // global:: is needed to reach System.Globalization. The invariant culture makes "0.5"
            // parse as one half under any device locale.
            Btn_delay = float.Parse(arr[7], global::System.Globalization.CultureInfo.InvariantCulture);
            GuideType = int.Parse(arr[8]);
            Desc = GameTools.GetErrCodeText(int.Parse(arr[9]));
            IsResponse = int.Parse(arr[10]);
            GoToId = int.Parse(arr[11]);
            PosDialogX = int.Parse(arr[12]);
            PosDialogY = int.Parse(arr[13]);
            PosArrowsX = int.Parse(arr[14]);
            PosArrowsY = int.Parse(arr[15]);
            IsUp = int.Parse(arr[16]);
		}
	}
}
