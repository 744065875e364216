// Stand-in for the Vegas scripting API, which only runs inside the Vegas host program: the
// members the QuickEnvelope files and the example host call, and no others.
using System;

namespace Sony.Vegas
{
	/// <summary>
	/// A position or a length on the timeline, held in whole 100-ns units, so 0.0001 ms is
	/// exactly one unit.
	/// </summary>
	public class Timecode
	{
		private long units;

		public Timecode(double milliseconds)
		{
			units = (long)Math.Round(milliseconds * 10000);
		}

		private static Timecode FromUnits(long units)
		{
			Timecode timecode = new Timecode(0);
			timecode.units = units;
			return timecode;
		}

		public double ToMilliseconds()
		{
			return units / 10000.0;
		}

		public static Timecode operator +(Timecode a, Timecode b) { return FromUnits(a.units + b.units); }
		public static Timecode operator -(Timecode a, Timecode b) { return FromUnits(a.units - b.units); }
		public static bool operator <(Timecode a, Timecode b) { return a.units < b.units; }
		public static bool operator >(Timecode a, Timecode b) { return a.units > b.units; }
		public static bool operator <=(Timecode a, Timecode b) { return a.units <= b.units; }
		public static bool operator >=(Timecode a, Timecode b) { return a.units >= b.units; }

		/// <summary>Plain "hh:mm:ss.fff".</summary>
		public override string ToString()
		{
			return TimeSpan.FromTicks(units).ToString(@"hh\:mm\:ss\.fff");
		}
	}
}
