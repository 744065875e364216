// Stand-in for the Vegas scripting API, which only runs inside the Vegas host program: the
// members the QuickEnvelope files and the example host call, and no others.
using System.Collections;
using System.Collections.Generic;

namespace Sony.Vegas
{
	public enum EnvelopeType { Volume, Pan }

	public enum CurveType { Linear, Fast, Slow, Smooth, Sharp }

	public class EnvelopePoint
	{
		public EnvelopePoint(Timecode x, double y) : this(x, y, CurveType.Linear) { }

		public EnvelopePoint(Timecode x, double y, CurveType curve)
		{
			X = x;
			Y = y;
			Curve = curve;
		}

		public Timecode X { get; private set; }
		public double Y { get; private set; }
		public CurveType Curve { get; private set; }
	}

	/// <summary>
	/// The points of one envelope, kept in time order.
	/// </summary>
	public class EnvelopePoints : IEnumerable<EnvelopePoint>
	{
		private readonly List<EnvelopePoint> points = new List<EnvelopePoint>();

		public int Count { get { return points.Count; } }

		public EnvelopePoint this[int index] { get { return points[index]; } }

		public bool Contains(Timecode position)
		{
			return points.Exists(point => point.X.ToMilliseconds() == position.ToMilliseconds());
		}

		public void Add(EnvelopePoint point)
		{
			int index = points.FindIndex(other => other.X > point.X);
			points.Insert(index < 0 ? points.Count : index, point);
		}

		public void Remove(EnvelopePoint point)
		{
			points.Remove(point);
		}

		public IEnumerator<EnvelopePoint> GetEnumerator() { return points.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// A new envelope starts with one point at 0 holding the type's neutral value.
	/// </summary>
	public class Envelope
	{
		public Envelope(EnvelopeType type)
		{
			Type = type;
			Points = new EnvelopePoints();
			Points.Add(new EnvelopePoint(new Timecode(0), type == EnvelopeType.Volume ? 1.0 : 0.0));
		}

		public EnvelopeType Type { get; private set; }
		public EnvelopePoints Points { get; private set; }

		/// <summary>
		/// The value on the straight line between the points around the position; the last
		/// point's value past the end.
		/// </summary>
		public double ValueAt(Timecode position)
		{
			EnvelopePoint before = Points[0];
			foreach (EnvelopePoint point in Points)
			{
				if (point.X > position)
				{
					double span = point.X.ToMilliseconds() - before.X.ToMilliseconds();
					double part = (position.ToMilliseconds() - before.X.ToMilliseconds()) / span;
					return before.Y + (point.Y - before.Y) * part;
				}
				before = point;
			}
			return before.Y;
		}
	}

	public class Envelopes : IEnumerable<Envelope>
	{
		private readonly List<Envelope> envelopes = new List<Envelope>();

		public Envelope this[int index] { get { return envelopes[index]; } }

		/// <summary>Returns the index of the added envelope.</summary>
		public int Add(Envelope envelope)
		{
			envelopes.Add(envelope);
			return envelopes.Count - 1;
		}

		public bool HasEnvelope(EnvelopeType type)
		{
			return envelopes.Exists(envelope => envelope.Type == type);
		}

		public IEnumerator<Envelope> GetEnumerator() { return envelopes.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
