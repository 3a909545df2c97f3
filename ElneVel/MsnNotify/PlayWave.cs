/*
 * Wraps one shared SoundPlayer in methods that load a wave file from a path and play it once or in
 * a loop, or stop it.
 */
namespace MsnNotify
{
    public class clsPlayWave
    {
        //定义播放控件
        static System.Media.SoundPlayer player = new System.Media.SoundPlayer();
        public static void Play(string wfname)
        {
            player.SoundLocation = wfname;
            // Load runs synchronously, so the caller waits until the file is read.
            player.Load();
            player.Play();
        }
        public static void RedoPlay(string wfname)
        {
            player.SoundLocation = wfname;
            player.Load();
            player.PlayLooping();
        }
        public void StopPlay()
        {
            player.Stop();
        }
    }
}
