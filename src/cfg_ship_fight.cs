/// <summary>
/// Carrier battle rule for a power ratio of at least ratio_min: the chance (out of
/// SystemDataContant.Cardinal) and range of locked skills, and the morale correction in thousandths,
/// for the weaker (A) and the stronger (B) side.
/// </summary>
public class cfg_ship_fight
{
    public float ratio_min;
    public int A_lock_skill_probability;
    public int A_lock_skill_value_min;
    public int A_lock_skill_value_max;
    public int A_power_correct_value;
    public int B_lock_skill_probability;
    public int B_lock_skill_value_min;
    public int B_lock_skill_value_max;
    public int B_power_correct_value;

    public cfg_ship_fight(string[] arr)
    {
        ratio_min = float.Parse(arr[0], System.Globalization.CultureInfo.InvariantCulture);
        A_lock_skill_probability = int.Parse(arr[1]);
        A_lock_skill_value_min = int.Parse(arr[2]);
        A_lock_skill_value_max = int.Parse(arr[3]);
        A_power_correct_value = int.Parse(arr[4]);
        B_lock_skill_probability = int.Parse(arr[5]);
        B_lock_skill_value_min = int.Parse(arr[6]);
        B_lock_skill_value_max = int.Parse(arr[7]);
        B_power_correct_value = int.Parse(arr[8]);
    }
}
