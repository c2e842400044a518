using System;
using System.Windows.Media;

namespace RfLauncher.Media
{
    /// <summary>
    /// The launcher's one music player, over WPF's MediaPlayer. Files are named relative to the
    /// launcher's folder.
    /// </summary>
    public class Player
    {
        private static Player player;

        private readonly MediaPlayer media = new MediaPlayer();

        private bool loop;

        private string RootPath = System.Windows.Forms.Application.StartupPath;

        private Player()
        {
            media.MediaEnded += (sender, e) =>
            {
                if (loop)
                {
                    media.Position = TimeSpan.Zero;
                    media.Play();
                }
            };
        }

        public static Player GetPlayer()
        {
            return player ?? (player = new Player());
        }

        public void Open(string file)
        {
            media.Open(new Uri(RootPath + "\\" + file));
        }

        /// <summary>
        /// Plays, or resumes after Pause; with loop the track starts again each time it ends.
        /// </summary>
        public void Play(bool loop)
        {
            this.loop = loop;
            media.Play();
        }

        public void Pause()
        {
            media.Pause();
        }
    }
}
