/// <summary>
/// Tower floor row parsed from 17 tab-split columns in a fixed order: id, then e_soul_jade and
/// h_soul_jade, then a probability, index and output type triple for e_ items, h_ items, e_ souls
/// and h_ souls in that order, then treasure_event and bg_img. Every column goes through int.Parse,
/// so a missing column throws IndexOutOfRangeException and non-numeric text throws FormatException;
/// a null array leaves all fields at 0.
/// </summary>
public class CfgNtowerVo
{
    public CfgNtowerVo(string[] arr = null){
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
		    this.e_soul_jade = int.Parse(arr[1]);
		    this.h_soul_jade = int.Parse(arr[2]);
		    this.e_item_probability = int.Parse(arr[3]);
		    this.e_item_index = int.Parse(arr[4]);
		    this.e_item_output_type = int.Parse(arr[5]);
		    this.h_item_probability = int.Parse(arr[6]);
		    this.h_item_index = int.Parse(arr[7]);
		    this.h_item_output_type = int.Parse(arr[8]);
		    this.e_soul_probability = int.Parse(arr[9]);
		    this.e_soul_index = int.Parse(arr[10]);
		    this.e_soul_output_type = int.Parse(arr[11]);
		    this.h_soul_probability = int.Parse(arr[12]);
		    this.h_soul_index = int.Parse(arr[13]);
		    this.h_soul_output_type = int.Parse(arr[14]);
            this.treasure_event = int.Parse(arr[15]);
            this.bg_img = int.Parse(arr[16]);
        }
    }


    
    public int	id;
	
	public  int e_soul_jade;
	
	public  int h_soul_jade;
	
	/// <summary>
	/// 道具概率
	/// </summary>
	public  int e_item_probability;
	

	public  int e_item_index;
	
	/// <summary>
	/// 产出类型
	/// </summary>
	public  int e_item_output_type;
	
	/// <summary>
	/// 道具概率
	/// </summary>
	public  int h_item_probability;
	

	public  int h_item_index;
	
	/// <summary>
	/// 产出类型
	/// </summary>
	public  int h_item_output_type;
	
	/// <summary>
	/// 将灵概率
	/// </summary>
	public  int e_soul_probability;
	

	public  int e_soul_index;
	
	/// <summary>
	/// 产出类型
	/// </summary>
	public  int e_soul_output_type;
	
	/// <summary>
	/// 将灵概率
	/// </summary>
	public  int h_soul_probability;
	

	public  int h_soul_index;
	
	/// <summary>
	/// 产出类型
	/// </summary>
	public  int h_soul_output_type;
	
	/// <summary>
	/// 宝箱事件ID
	/// </summary>
	public  int treasure_event;

    /// <summary>
    /// 背景图片
    /// </summary>
    public int bg_img;
}
