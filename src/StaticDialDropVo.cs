/// <summary>
/// Six integer columns. Passing null leaves every field at 0, drop_weight included, rather than
/// throwing.
/// </summary>
public class StaticDialDropVo  {
	public int id;
	public int drop_weight;
	public int soul_id;
	public int item_id;
	public int num;
    public int step;

	public StaticDialDropVo (string[] arr) {
		if (arr != null){
			id = int.Parse (arr[0]);
			drop_weight = int.Parse (arr[1]);
			soul_id = int.Parse(arr[2]);
			item_id = int.Parse(arr[3]);
			num = int.Parse(arr[4]);
            step = int.Parse(arr[5]);
		}
	}
}
