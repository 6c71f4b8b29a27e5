/// <summary>
/// Parses one twenty-six-column expedition row into integers by fixed position. The one exception
/// is name, whose integer key goes through GameTools.GetErrCodeText. There is no null guard, so a
/// null or short input throws and no partial row is returned.
/// </summary>
public class StaticExpeditionVo {
    public int id;
    public string name;
    public int chapter;
    public int index;
    public int checkpoint;
    public int time;
    public int level;
    public int number;
    public int power;
	public int soultype_1;
	public int soultype_2;
	public int soultype_3;
	public int soultype_4;
	public int soultype_5;
	public int soultype_6;
	public int exp;
	public int soul_exp;
    public int must_type;
    public int must_id;
    public int must_number;
    public int random_id_1;
    public int random_num_1;
    public int random_pro_1;
    public int random_id_2;
    public int random_num_2;
    public int random_pro_2;

    public StaticExpeditionVo(string[] arr) {
        id = int.Parse(arr[0]);
        name = GameTools.GetErrCodeText(int.Parse(arr[1]));
        chapter = int.Parse(arr[2]);
        index = int.Parse(arr[3]);
        checkpoint = int.Parse(arr[4]);
        time = int.Parse(arr[5]);
        level = int.Parse(arr[6]);
        number = int.Parse(arr[7]);
        power = int.Parse(arr[8]);
        // soultype_k sits at index k + 8, so soultype_6 is read from column 14.
        soultype_1 = int.Parse(arr[9]);
        soultype_2 = int.Parse(arr[10]);
        soultype_3 = int.Parse(arr[11]);
        soultype_4 = int.Parse(arr[12]);
        soultype_5 = int.Parse(arr[13]);
        soultype_6 = int.Parse(arr[14]);
        exp = int.Parse(arr[15]);
        soul_exp = int.Parse(arr[16]);
        // A fixed must group fills indices 17–19, followed by two random groups of id, num and
        // pro. Group k starts at index 17 + 3k: k = 1 gives 20–22 and k = 2 gives 23–25.
        must_type = int.Parse(arr[17]);
        must_id = int.Parse(arr[18]);
        must_number = int.Parse(arr[19]);
        random_id_1 = int.Parse(arr[20]);
        random_num_1 = int.Parse(arr[21]);
        random_pro_1 = int.Parse(arr[22]);
        random_id_2 = int.Parse(arr[23]);
        random_num_2 = int.Parse(arr[24]);
        random_pro_2 = int.Parse(arr[25]);
    }
}
