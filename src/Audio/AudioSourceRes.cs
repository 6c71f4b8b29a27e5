namespace Audio
{
    /// <summary>
    /// Audio settings of an effect: MyAudioType says when its sound plays (show: when it is shown).
    /// </summary>
    public class AudioSourceRes
    {
        public enum MyAudioType
        {
            show,
        }
    }
}
