// Stand-in for the Vegas scripting API, which only runs inside the Vegas host program: the
// members the QuickEnvelope files and the example host call, and no others.
using System.Collections.Generic;

namespace Sony.Vegas
{
	/// <summary>
	/// The running host: its project and the timeline selection.
	/// </summary>
	public class Vegas
	{
		public Vegas()
		{
			Project = new Project();
			SelectionStart = new Timecode(0);
			SelectionLength = new Timecode(0);
		}

		public Project Project { get; private set; }
		public Timecode SelectionStart { get; set; }
		public Timecode SelectionLength { get; set; }
	}

	public class Project
	{
		public Project()
		{
			Tracks = new List<Track>();
		}

		public List<Track> Tracks { get; private set; }
	}

	public class Track
	{
		private readonly bool audio;

		public Track(bool audio)
		{
			this.audio = audio;
			Envelopes = new Envelopes();
			Events = new List<TrackEvent>();
		}

		public bool IsAudio() { return audio; }
		public bool Selected { get; set; }
		public Envelopes Envelopes { get; private set; }
		public List<TrackEvent> Events { get; private set; }
	}

	public class TrackEvent
	{
		public TrackEvent(Timecode start, Timecode length)
		{
			Start = start;
			Length = length;
		}

		public Timecode Start { get; private set; }
		public Timecode Length { get; private set; }
	}

	/// <summary>
	/// The script that the host is running.
	/// </summary>
	public static class Script
	{
		/// <summary>The path of the running script file, set by the host.</summary>
		public static string File { get; set; }
	}
}
