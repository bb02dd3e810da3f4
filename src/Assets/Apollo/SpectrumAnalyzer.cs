/*
 * Each frame, a 1024-bin spectrum is read from one chosen AudioSource or from the global
 * AudioListener. Fixed bin ranges are summed into six band levels, and their mean is stored as
 * speed. The results go in the static ApolloData fields, where other scripts can read them. Every
 * band is reset before summing, so readers only ever see the latest frame's totals.
 */
using UnityEngine;

namespace Apollo
{
	public static class ApolloData
	{
		public static float speed = 0;

		public static float subBass;
		public static float bass;
		public static float lowMidrange;
		public static float Midrange;
		public static float upperMidrange;
		public static float prescence;

		public static float subBassMultiplier = 1;
		public static float bassMultiplier = 1;
		public static float lowMidrangeMultiplier = 1;
		public static float MidrangeMultiplier = 1;
		public static float upperMidrangeMultiplier = 1;
		public static float prescenceMultiplier = 1;

		public static float averageBeat = 0;

		public static System.Collections.Generic.List<float> multipliers;
	}
	[AddComponentMenu("Apollo/SpectrumAnalyzer")]
	public class SpectrumAnalyzer : MonoBehaviour 
	{
		public bool UseSpecificAudioSource;
		public AudioSource Source;

		// Update is called once per frame
		void Update () 
		{
			// GetSpectrumData needs a power-of-two length between 64 and 8192; 1024 fits.
			float[] spectrum = new float[1024];

			if(UseSpecificAudioSource)
			{
				// Source must be assigned when this flag is set. Channel 0 is the one sampled.
				Source.GetSpectrumData(spectrum, 0, FFTWindow.BlackmanHarris);
			}
			else 
			{
				AudioListener.GetSpectrumData(spectrum, 0, FFTWindow.BlackmanHarris);	
			}
			

			// The loops below accumulate with +=, so these zeros keep one frame's totals from
			// adding onto the last.
			ApolloData.subBass = 0;
			ApolloData.bass = 0;
			ApolloData.lowMidrange = 0;
			ApolloData.Midrange = 0;
			ApolloData.upperMidrange = 0;
			ApolloData.prescence = 0;

			for(int i=0;i<11;i++)
			{
				ApolloData.subBass += spectrum[i] * 2;
			}
			// These bins overlap sub-bass bins 4–10, so those bins count toward both bands.
			for(int i=4;i<12;i++)
			{
				ApolloData.bass += spectrum[i] * 2;
			}
			for(int i=13;i<24;i++)
			{
				ApolloData.lowMidrange += spectrum[i] * 2;
			}
			for(int i=25;i<95;i++)
			{
				ApolloData.Midrange += spectrum[i] * 2;
			}
			for(int i=96;i<190;i++)
			{
				ApolloData.upperMidrange += spectrum[i] * 2;
			}
			for(int i=191;i<286;i++)
			{
				// Unlike the other bands, presence is not doubled.
				ApolloData.prescence += spectrum[i];
			}

			// This is a plain mean of the six bands, e.g. all bands at 0.6 give speed 0.6.
			ApolloData.speed = (ApolloData.subBass + ApolloData.bass + ApolloData.lowMidrange + ApolloData.Midrange + ApolloData.upperMidrange + ApolloData.prescence)/6;
		}
	}
}
