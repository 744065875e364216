using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using Microsoft.CSharp;
using Sony.Vegas;

namespace ExampleHost
{
	/// <summary>
	/// Does the host's part for a QuickEnvelope script and no more: builds a project, loads the
	/// script file as Vegas does, calls its FromVegas and prints what it did to each track.
	/// Arguments: SCRIPT START_MS LENGTH_MS [TRACK...]
	/// </summary>
	public class Program
	{
		static void Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: ExampleHost.exe SCRIPT START_MS LENGTH_MS [TRACK...]");
				Environment.Exit(2);
			}

			Vegas vegas = BuildProject(double.Parse(args[1]), double.Parse(args[2]), args.Skip(3).Select(int.Parse).ToArray());
			RunScript(args[0], vegas);
			Console.Write(Describe(vegas));
		}

		/// <summary>
		/// Three audio tracks and one video track, each holding one event from 0 to 20 000 ms;
		/// audio track 1 has a Volume envelope with a point at 12 000 ms of value 0.5. The tracks
		/// are numbered from 1.
		/// </summary>
		public static Vegas BuildProject(double startMs, double lengthMs, params int[] selectedTracks)
		{
			Vegas vegas = new Vegas();
			for (int number = 1; number <= 4; number++)
			{
				Track track = new Track(number <= 3);
				track.Events.Add(new TrackEvent(new Timecode(0), new Timecode(20000)));
				track.Selected = selectedTracks.Contains(number);
				vegas.Project.Tracks.Add(track);
			}

			Envelope volume = new Envelope(EnvelopeType.Volume);
			volume.Points.Add(new EnvelopePoint(new Timecode(12000), 0.5));
			vegas.Project.Tracks[0].Envelopes.Add(volume);

			vegas.SelectionStart = new Timecode(startMs);
			vegas.SelectionLength = new Timecode(lengthMs);
			return vegas;
		}

		/// <summary>
		/// Compiles the script file, sets Script.File and calls EntryPoint.FromVegas.
		/// </summary>
		public static void RunScript(string file, Vegas vegas)
		{
			CompilerParameters parameters = new CompilerParameters(new[] {
				typeof(QuickEnvelope.QuickEnvelope).Assembly.Location,
				typeof(Vegas).Assembly.Location,
				"System.Windows.Forms.dll" });
			parameters.GenerateInMemory = true;
			CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(parameters, file);
			if (results.Errors.HasErrors)
				throw new Exception(string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>()));

			Script.File = System.IO.Path.GetFullPath(file);
			object entryPoint = results.CompiledAssembly.CreateInstance("EntryPoint");
			entryPoint.GetType().GetMethod("FromVegas").Invoke(entryPoint, new object[] { vegas });
		}

		public static string Describe(Vegas vegas)
		{
			StringBuilder text = new StringBuilder();
			int number = 0;
			foreach (Track track in vegas.Project.Tracks)
			{
				text.AppendLine("Track " + ++number + ": " + (track.IsAudio() ? "audio" : "video") + (track.Selected ? ", selected" : ""));
				foreach (Envelope envelope in track.Envelopes)
				{
					text.AppendLine("  " + envelope.Type + " envelope");
					foreach (EnvelopePoint point in envelope.Points)
						text.AppendLine("    " + point.X + "  " + Math.Round(point.Y, 4) + "  " + point.Curve);
				}
			}
			return text.ToString();
		}
	}
}
