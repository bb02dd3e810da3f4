// Stands in for the Unity engine, which cannot run here: only the members that the Apollo scripts call.
// It plays no audio: Spectrum holds what the engine would have measured, set by the example or a test.
namespace UnityEngine
{
	public enum FFTWindow
	{
		BlackmanHarris
	}

	public class MonoBehaviour
	{
	}

	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class AudioSource
	{
		public float[] Spectrum = new float[0];

		public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			// Unity needs a power-of-two length from 64 to 8192; this stub checks none.
			System.Array.Copy(Spectrum, samples, System.Math.Min(Spectrum.Length, samples.Length));
		}
	}

	public static class AudioListener
	{
		public static float[] Spectrum = new float[0];

		public static void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			System.Array.Copy(Spectrum, samples, System.Math.Min(Spectrum.Length, samples.Length));
		}
	}
}
