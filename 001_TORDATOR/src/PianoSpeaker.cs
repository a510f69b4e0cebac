using System.Media;
using System.Windows.Forms;

namespace TORDATOR
{
    /// <summary>
    /// 播放琴键的 WAV. 轮流使用 count 个播放器, 让相邻的音可以重叠; 最后一个音之后一段时间内
    /// 没有新的音, 就停止所有播放器.
    /// </summary>
    public class PianoSpeaker
    {
        private SoundPlayer[] players;
        private int next;
        private Timer timer;

        public PianoSpeaker(int count)
        {
            players = new SoundPlayer[count];
            for (int i = 0; i < count; i++)
            {
                players[i] = new SoundPlayer();
            }
            timer = new Timer();
            timer.Interval = 3000;
            timer.Tick += new System.EventHandler(timer_Tick);
        }

        /// <summary>
        /// 文件不存在或读不出时立即向调用者抛出异常.
        /// </summary>
        /// <param name="owner">发声的窗体</param>
        /// <param name="wavPath">WAV 文件路径</param>
        public void MusicPlay(Form owner, string wavPath)
        {
            SoundPlayer player = players[next];
            next = (next + 1) % players.Length;
            player.SoundLocation = wavPath;
            // Load reads the file now, so a missing or unreadable file throws here and not later
            // on the player's own thread.
            player.Load();
            player.Play();
        }

        /// <summary>
        /// 重新开始计时, 到时停止播放
        /// </summary>
        public void TimerReset()
        {
            timer.Stop();
            timer.Start();
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            timer.Stop();
            foreach (SoundPlayer player in players)
            {
                player.Stop();
            }
        }
    }
}
