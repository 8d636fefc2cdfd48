// Stand-in for System.Media.SoundPlayer. Mono's own SoundPlayer plays through ALSA's default
// device; where it cannot open one (a machine with no sound card) it plays into a silent device
// that never takes the sound, so Play and PlaySync never end. This one opens the default device
// first, as Mono does, hands the sound to Mono's SoundPlayer when it opens, and plays nothing
// when it does not.
using System.IO;
using System.Runtime.InteropServices;

namespace System.Media
{
    internal class SoundPlayer : IDisposable
    {
        private static readonly Type m_MonoSoundPlayer = typeof(SystemSounds).Assembly.GetType("System.Media.SoundPlayer");
        private readonly IDisposable m_Player;

        [DllImport("libasound")]
        private static extern int snd_pcm_open(ref IntPtr handle, string name, int stream, int mode);

        [DllImport("libasound")]
        private static extern int snd_pcm_close(IntPtr handle);

        public SoundPlayer(Stream stream)
        {
            if (HasSoundDevice())
            {
                m_Player = (IDisposable)Activator.CreateInstance(m_MonoSoundPlayer, stream);
            }
        }

        public void Play()
        {
            Call("Play");
        }

        public void PlaySync()
        {
            Call("PlaySync");
        }

        public void Dispose()
        {
            if (m_Player != null)
            {
                m_Player.Dispose();
            }
        }

        private void Call(string method)
        {
            if (m_Player != null)
            {
                m_MonoSoundPlayer.GetMethod(method, Type.EmptyTypes).Invoke(m_Player, null);
            }
        }

        // Playback (0), without waiting for a device another program holds (1).
        private static bool HasSoundDevice()
        {
            IntPtr handle = IntPtr.Zero;
            try
            {
                if (snd_pcm_open(ref handle, "default", 0, 1) < 0)
                {
                    return false;
                }
                snd_pcm_close(handle);
                return true;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }
    }
}
