/*
 * Derived components pick one band through Range_ToFollow. EvaluateRange copies that band's
 * current ApolloData level into modifier, which subclasses can read or override.
 */
using UnityEngine;

namespace Apollo
{
	public class VisualizerObjectBase : MonoBehaviour 
	{		
		public enum Ranges
		{
			SubBass,
			Bass,
			LowMidrange,
			Midrange,
			UpperMidrange,
			Presence
		}
		public float modifier;
		public Ranges Range_ToFollow;

		/// <summary>
		/// The value is only as fresh as the last SpectrumAnalyzer.Update.
		/// </summary>
		public virtual void EvaluateRange() 
		{
			switch (Range_ToFollow)
			{
				case Ranges.SubBass:
					modifier = ApolloData.subBass;
					break;
				case Ranges.Bass:
					modifier = ApolloData.bass;
					break;
				case Ranges.LowMidrange:
					modifier = ApolloData.lowMidrange;
					break;
				case Ranges.Midrange:
					modifier = ApolloData.Midrange;
					break;
				case Ranges.UpperMidrange:
					modifier = ApolloData.upperMidrange;
					break;
				case Ranges.Presence:
					modifier = ApolloData.prescence;
					break;
			}
		}
	}
}
