// Does the Unity engine's part for one frame: feeds the spectrum on standard input to the scripts and calls them.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Apollo;
using UnityEngine;

// Invariant culture makes float.Parse take '.' as the decimal point and keeps the printed numbers
// the same on any locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// A null separator splits on any whitespace; a token that is not a number throws.
float[] spectrum = Console.In.ReadToEnd().Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray();
SpectrumAnalyzer analyzer = new SpectrumAnalyzer();
if (args.Contains("--source"))
{
	analyzer.UseSpecificAudioSource = true;
	analyzer.Source = new AudioSource { Spectrum = spectrum };
}
else
{
	AudioListener.Spectrum = spectrum;
}
// Update is not public, so reflection calls it once, as the engine would each frame.
typeof(SpectrumAnalyzer).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(analyzer, null);
foreach (VisualizerObjectBase.Ranges range in Enum.GetValues(typeof(VisualizerObjectBase.Ranges)))
{
	VisualizerObjectBase visualizer = new VisualizerObjectBase { Range_ToFollow = range };
	visualizer.EvaluateRange();
	Console.WriteLine(range + ": " + visualizer.modifier);
}
Console.WriteLine("Speed: " + ApolloData.speed);
