// Stand-in for the Win32 winmm.dll PlaySound wrapper: plays the WAV bytes it is given with SoundPlayer.
using System;
using System.IO;
using System.Media;

namespace Win32
{
	public class Winmm
	{
		public enum PlaySoundFlags : uint
		{
			SND_ASYNC = 0x0001,
			SND_MEMORY = 0x0004
		}

		static SoundPlayer player;

		// Like PlaySound, a new sound stops the one playing, and a sound that cannot be played gives false.
		public static bool PlaySound(byte[] sound, IntPtr hmod, uint flags)
		{
			if (player != null)
				player.Stop();
			player = new SoundPlayer(new MemoryStream(sound));
			try
			{
				if ((flags & (uint)PlaySoundFlags.SND_ASYNC) != 0)
					player.Play();
				else
					player.PlaySync();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
