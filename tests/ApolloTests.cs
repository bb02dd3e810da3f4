using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Apollo.Tests
{
	// One class: ApolloData is static, so these tests must not run in parallel.
	public class ApolloTests
	{
		// Bin i holds i: the levels are the sums of the bins that each loop reads, in the order of Ranges.
		static readonly float[] Ramp = Enumerable.Range(0, 1024).Select(i => (float)i).ToArray();
		static readonly float[] Levels = { 110, 120, 396, 8330, 26790, 22610 };

		/// <summary>
		/// Update is not public, so reflection runs one frame.
		/// </summary>
		static void Frame(SpectrumAnalyzer analyzer)
		{
			typeof(SpectrumAnalyzer).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(analyzer, null);
		}

		[Fact]
		public void ListenerFrameSumsRangesAndSpeedOnce()
		{
			// AudioListener is static and shared, so each test sets its own spectrum first.
			AudioListener.Spectrum = Ramp;
			SpectrumAnalyzer analyzer = new SpectrumAnalyzer();
			Frame(analyzer);
			// A second frame checks that levels and speed do not build up across frames.
			Frame(analyzer);
			Assert.Equal(Levels, new[] { ApolloData.subBass, ApolloData.bass, ApolloData.lowMidrange, ApolloData.Midrange, ApolloData.upperMidrange, ApolloData.prescence });
			Assert.Equal(9726, ApolloData.speed);
		}

		[Fact]
		public void SpecificSourceIsReadInsteadOfListener()
		{
			AudioListener.Spectrum = Ramp;
			// The listener still holds Ramp, so these values can only come from the source.
			Frame(new SpectrumAnalyzer { UseSpecificAudioSource = true, Source = new AudioSource { Spectrum = new float[] { 3 } } });
			Assert.Equal(6, ApolloData.subBass);
			Assert.Equal(1, ApolloData.speed);
		}

		[Fact]
		public void VisualizerFollowsEachRange()
		{
			AudioListener.Spectrum = Ramp;
			Frame(new SpectrumAnalyzer());
			foreach (VisualizerObjectBase.Ranges range in System.Enum.GetValues(typeof(VisualizerObjectBase.Ranges)))
			{
				VisualizerObjectBase visualizer = new VisualizerObjectBase { Range_ToFollow = range };
				visualizer.EvaluateRange();
				// The enum value indexes Levels, so Levels must list one entry per range.
				Assert.Equal(Levels[(int)range], visualizer.modifier);
			}
		}
	}
}
