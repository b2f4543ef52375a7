// Stand-in: there is no audio device here, so playing an mp3 does nothing.
namespace WELVOLIN.Utils.Player
{
    /// <summary>
    /// MP3 播放（无声卡的替身：不播放、不抛异常）
    /// </summary>
    public static class Mp3Player
    {
        public static void PlayMp3(string path)
        {
        }
    }
}
