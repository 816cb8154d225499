/*
 * Plays a sound file through System.Media.SoundPlayer, whose Play returns without waiting for the
 * sound to end.
 */
using System.Media;

namespace xcSG
{
    /// <summary>
    /// 播放提示音
    /// </summary>
    public static class MySoundPlayer
    {
        public static void Play(string fileName)
        {
            using (SoundPlayer player = new SoundPlayer(fileName))
            {
                player.Play();
            }
        }
    }
}
