/// <summary>
/// Skill animation row; the constructor reads columns 0 to 3 and, unlike the other rows here, has
/// no null check.
/// </summary>
public class StaticSkillAniationInfoVo
{
	public int id;
	public string name;
    public int bulletId;
    public string anim_squence;

    public StaticSkillAniationInfoVo(string[] arr)
    {
        id = int.Parse(arr[0]);
        name = GameTools.GetErrCodeText(int.Parse(arr[1]));
        bulletId = int.Parse(arr[2]);
        anim_squence = arr[3];
    }
	
}
