/*
 * Runs the two QuickEnvelope scripts on the example host's project and checks two things: the
 * envelope points left on the tracks, and the settings file the script reads and writes. xUnit
 * builds a new instance for each test, so each test gets its own random temp folder. The script is
 * copied into that folder, so Script.File, and with it the settings file, lies there. Settings are
 * seeded with Store before a run and read back with Stored after it. Dialogs.Run answers each
 * window the script opens, and NoWindow fails the test if any window appears.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;
using static Tests.Dialogs;

namespace Tests
{
	/// <summary>
	/// Runs the two scripts as the example host loads them, on its project: audio tracks 1-3 and
	/// video track 4, each with an event from 0 to 20 000 ms, and a Volume envelope on track 1
	/// with a point of 0.5 at 12 000 ms.
	/// </summary>
	public class QuickEnvelopeTests : IDisposable
	{
		/// <summary>
		/// Track 1's Volume points as BuildProject makes them, in the format Points returns; tests
		/// that expect no change compare against it.
		/// </summary>
		private const string Untouched = "0=1 Linear, 12000=0.5 Linear";
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public QuickEnvelopeTests()
		{
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			// The recursive delete also removes the copied script and the settings file.
			Directory.Delete(folder, true);
		}

		private string SettingsFile
		{
			get { return Path.Combine(folder, "qesettings.dat"); }
		}

		/// <summary>
		/// Takes fields and values in alternating pairs, so the array length must be even.
		/// </summary>
		private void Store(params string[] fieldsAndValues)
		{
			for (int i = 0; i < fieldsAndValues.Length; i += 2)
				new XMLOptions.XMLOptions(SettingsFile).Save(fieldsAndValues[i], fieldsAndValues[i + 1]);
		}

		private string Stored(string field)
		{
			return new XMLOptions.XMLOptions(SettingsFile).Load(field, null);
		}

		/// <summary>
		/// Copies the script from the test output's scripts folder into the test folder,
		/// overwriting it, then runs it. The project is returned so the caller can inspect what the
		/// script changed.
		/// </summary>
		private Vegas Run(string script, double startMs, double lengthMs, int[] tracks, Action<Form> handler)
		{
			Vegas vegas = ExampleHost.Program.BuildProject(startMs, lengthMs, tracks);
			string file = Path.Combine(folder, script);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scripts", script), file, true);
			Dialogs.Run(() => ExampleHost.Program.RunScript(file, vegas), handler);
			return vegas;
		}

		private static void NoWindow(Form window)
		{
			throw new Exception("Unexpected window: " + window.Text);
		}

		/// <summary>The track's envelopes of the type, each as "ms=value curve, ...".</summary>
		private static string[] Points(Vegas vegas, int track, EnvelopeType type)
		{
			// Tracks are numbered from 1 as in BuildProject, hence track - 1. Y is rounded to 4
			// places so gains such as 0.2512 compare as text.
			return vegas.Project.Tracks[track - 1].Envelopes.Where(envelope => envelope.Type == type)
				.Select(envelope => string.Join(", ", envelope.Points.Select(point =>
					point.X.ToMilliseconds() + "=" + Math.Round(point.Y, 4) + " " + point.Curve)))
				.ToArray();
		}

		private static void AssertUntouched(Vegas vegas)
		{
			Assert.Equal(new[] { Untouched }, Points(vegas, 1, EnvelopeType.Volume));
			// Only track 1 may carry an envelope at all.
			Assert.Empty(vegas.Project.Tracks.Skip(1).SelectMany(track => track.Envelopes));
			Assert.Empty(Points(vegas, 1, EnvelopeType.Pan));
		}

		[Fact]
		public void ApplyVolumeSavesAndReplacesThePointsOfEverySelectedAudioTrack()
		{
			// With AlwaysShowSettings True the applying script still shows its dialog. Its title
			// has no " - Settings" suffix, and its group boxes show the selection's times: start
			// 5000 ms, and start plus length 15000 ms.
			Store("AlwaysShowSettings", "True");
			Vegas vegas = Run("QuickEnvelope.cs", 5000, 10000, new[] { 1, 2, 4 }, dialog =>
			{
				Assert.Equal("QuickEnvelope 2.0", dialog.Text);
				Assert.Equal("In-point (00:00:05.000)", Find<GroupBox>(dialog, "groupBoxVolumeIn").Text);
				Assert.Equal("Out-point (00:00:15.000)", Find<GroupBox>(dialog, "groupBoxPanOut").Text);
				Find<TrackBar>(dialog, "trackBarVolumeVolumeIn").ContextMenu.MenuItems[2].PerformClick();
				// Lead sliders count in 100 ms steps. Lead-in 10 puts the main point 1000 ms after
				// the 5000 ms in-point, at 6000; lead-out 20 puts it 2000 ms before 15000, at
				// 13000.
				Find<TrackBar>(dialog, "trackBarVolumeLeadIn").Value = 10;
				Find<TrackBar>(dialog, "trackBarVolumeLeadOut").Value = 20;
				Find<ComboBox>(dialog, "comboBoxLeadInFadeType").SelectedItem = "Linear";
				Find<ComboBox>(dialog, "comboBoxMainFadeType").SelectedItem = "Fast";
				Find<ComboBox>(dialog, "comboBoxLeadOutFadeType").SelectedItem = "Sharp";
				Find<Button>(dialog, "buttonOK").PerformClick();
			});

			// -12 dB is a gain of 0.2512; the point at 12 000 ms lay inside the selection.
			Assert.Equal(new[] { "0=1 Linear, 5000=0.7917 Linear, 6000=0.2512 Fast, 13000=0.2512 Sharp, 15000=0.5 Linear" },
				Points(vegas, 1, EnvelopeType.Volume));
			// Track 1's edge values above come from its existing envelope. At 5000 ms, between 0
			// (value 1) and 12000 (value 0.5): 1 + (0.5 - 1) * 5000 / 12000 = 0.7917. At 15000,
			// past the last point: 0.5. Track 2 gets a new envelope, so both of its edges hold the
			// neutral 1.
			Assert.Equal(new[] { "0=1 Linear, 5000=1 Linear, 6000=0.2512 Fast, 13000=0.2512 Sharp, 15000=1 Linear" },
				Points(vegas, 2, EnvelopeType.Volume));
			// Track 3 was not selected and track 4 is video, so neither gets an envelope.
			Assert.Empty(vegas.Project.Tracks[2].Envelopes);
			Assert.Empty(vegas.Project.Tracks[3].Envelopes);
			// OK stores the dialog's values, including the tab it was closed on.
			Assert.Equal("25", Stored("Volume_VolumeOut"));
			Assert.Equal("Volume", Stored("LastSelectedTab"));
		}

		[Fact]
		public void ApplyPanWidensAZeroLeadToOneUnit()
		{
			Store("AlwaysShowSettings", "True");
			Vegas vegas = Run("QuickEnvelope.cs", 5000, 10000, new[] { 2, 3 }, dialog =>
			{
				// Index 1 is the Pan tab; closing on it makes the script apply a Pan envelope and
				// leave Volume alone.
				Find<TabControl>(dialog, "tabControl1").SelectedIndex = 1;
				Find<TrackBar>(dialog, "trackBarPanPanIn").ContextMenu.MenuItems[0].PerformClick();
				Find<Button>(dialog, "buttonOK").PerformClick();
			});

			// Pan's neutral value is 0. With zero leads the main points fall one Timecode unit,
			// 0.0001 ms, inside each edge, so no two points share a time.
			string applied = "0=0 Linear, 5000=0 Smooth, 5000.0001=1 Smooth, 14999.9999=1 Smooth, 15000=0 Linear";
			Assert.Equal(new[] { applied }, Points(vegas, 2, EnvelopeType.Pan));
			Assert.Equal(new[] { applied }, Points(vegas, 3, EnvelopeType.Pan));
			Assert.Equal(new[] { Untouched }, Points(vegas, 1, EnvelopeType.Volume));
			Assert.Equal("Pan", Stored("LastSelectedTab"));
		}

		[Fact]
		public void ApplyWithStoredSettingsShowsNoDialog()
		{
			// SyncInOut False keeps PanOut at 150 instead of a copy of PanIn; LastSelectedTab Pan
			// chooses the envelope type.
			Store("AlwaysShowSettings", "False", "SyncInOut", "False", "LastSelectedTab", "Pan",
				"Pan_PanIn", "50", "Pan_PanOut", "150", "Pan_LeadIn", "5", "Pan_LeadOut", "10", "MainFadeType", "Slow");

			Vegas vegas = Run("QuickEnvelope.cs", 5000, 10000, new[] { 1 }, NoWindow);

			// Pan slider 50 gave -0.5 and 150 gave 0.5, as (value - 100) / 100. Leads 5 and 10
			// place the main points 500 ms and 1000 ms inside the edges, and MainFadeType sets the
			// curve of the first main point.
			Assert.Equal(new[] { "0=0 Linear, 5000=0 Smooth, 5500=-0.5 Slow, 14000=0.5 Smooth, 15000=0 Linear" },
				Points(vegas, 1, EnvelopeType.Pan));
			Assert.Equal(new[] { Untouched }, Points(vegas, 1, EnvelopeType.Volume));
		}

		[Fact]
		public void SelectionFromZeroToTheEventEndKeepsThePointAtZero()
		{
			Store("AlwaysShowSettings", "False", "Volume_VolumeIn", "50", "Volume_LeadIn", "10", "Volume_LeadOut", "10");

			// The selection starts on the existing point at 0, which stays as 0=1 with no second
			// point beside it. The end value 0.5 is the old envelope's value past 12000 ms.
			Vegas vegas = Run("QuickEnvelope.cs", 0, 20000, new[] { 1 }, NoWindow);

			// Sync (on by default) copies the in-volume to the out-volume; the end is moved one
			// unit off the event's end.
			Assert.Equal(new[] { "0=1 Linear, 1000=0.5012 Smooth, 18999.9999=0.5012 Smooth, 19999.9999=0.5 Linear" },
				Points(vegas, 1, EnvelopeType.Volume));
		}

		[Fact]
		public void SettingsOnlySavesAppliesNothingAndTheNextDialogReadsThemBack()
		{
			Form shown = null;
			// No tracks and an empty selection: the settings script opens its dialog anyway, while
			// the applying script refuses these (see the refusals test). Its group boxes show no
			// times.
			Vegas vegas = Run("QuickEnvelopeSettings.cs", 0, 0, new int[0], dialog =>
			{
				shown = dialog;
				Assert.Equal("QuickEnvelope 2.0 - Settings", dialog.Text);
				Assert.Equal("In-point", Find<GroupBox>(dialog, "groupBoxVolumeIn").Text);
				Find<CheckBox>(dialog, "checkBoxAlwaysShowSettings").Checked = false;
				Find<CheckBox>(dialog, "checkBoxSyncInOut").Checked = false;
				Find<TrackBar>(dialog, "trackBarVolumeVolumeOut").ContextMenu.MenuItems[0].PerformClick();
				Button save = Find<Button>(dialog, "buttonOK");
				// In settings mode the OK button reads Save.
				Assert.Equal("Save", save.Text);
				save.PerformClick();
			});
			// What ShowDialog returned to the script.
			Assert.Equal(DialogResult.OK, shown.DialogResult);
			// Saving applies nothing to the project.
			AssertUntouched(vegas);
			Assert.Equal("False", Stored("AlwaysShowSettings"));

			// A second run in the same folder reads the saved file back; preset 0 on the
			// out-slider was stored as slider 200, shown as 6 dB.
			Run("QuickEnvelopeSettings.cs", 0, 0, new int[0], dialog =>
			{
				Assert.False(Find<CheckBox>(dialog, "checkBoxAlwaysShowSettings").Checked);
				Assert.Equal(200, Find<TrackBar>(dialog, "trackBarVolumeVolumeOut").Value);
				Assert.Equal("6 dB", Find<Label>(dialog, "labelVolumeVolumeOutDb").Text);
				Assert.Equal("-Infinity dB", Find<Label>(dialog, "labelVolumeVolumeInDb").Text);
				Find<Button>(dialog, "buttonCancel").PerformClick();
			});
		}

		[Theory]
		[InlineData(5000, 10000, new[] { 4 }, "You have to select at least one audiotrack.")]
		[InlineData(5000, 0, new[] { 1 }, "You must make a timeline selection.")]
		public void RefusalsShowTheirMessageAndChangeNothing(double startMs, double lengthMs, int[] tracks, string message)
		{
			// Track 4 alone has no audio track, and a zero length has no selection. Each refusal
			// shows a box titled "Message", and no settings file is created.
			string shown = null;
			Vegas vegas = Run("QuickEnvelope.cs", startMs, lengthMs, tracks, box =>
			{
				Assert.Equal("Message", box.Text);
				shown = MessageText(box);
				box.Close();
			});

			Assert.Equal(message, shown);
			AssertUntouched(vegas);
			Assert.False(File.Exists(SettingsFile));
		}

		[Fact]
		public void AHandEditedSettingsFileEndsInAMessage()
		{
			// "yes" does not parse as a Boolean, so the run ends in a message naming Boolean and
			// leaves the project as built.
			Store("AlwaysShowSettings", "yes");
			string shown = null;

			Vegas vegas = Run("QuickEnvelope.cs", 5000, 10000, new[] { 1 }, box =>
			{
				shown = MessageText(box);
				box.Close();
			});

			Assert.Contains("Boolean", shown);
			AssertUntouched(vegas);
		}

		[Fact]
		public void DialogLabelsPresetsAndSyncFollowTheSliders()
		{
			Store("AlwaysShowSettings", "True");
			// A snapshot of the file, to prove Cancel writes nothing.
			string stored = File.ReadAllText(SettingsFile);
			Vegas vegas = Run("QuickEnvelope.cs", 5000, 10000, new[] { 1 }, dialog =>
			{
				TrackBar volumeIn = Find<TrackBar>(dialog, "trackBarVolumeVolumeIn");
				TrackBar volumeOut = Find<TrackBar>(dialog, "trackBarVolumeVolumeOut");
				TrackBar panIn = Find<TrackBar>(dialog, "trackBarPanPanIn");
				TrackBar leadOut = Find<TrackBar>(dialog, "trackBarPanLeadOut");
				Label volumeInLabel = Find<Label>(dialog, "labelVolumeVolumeInDb");
				Label volumeOutLabel = Find<Label>(dialog, "labelVolumeVolumeOutDb");
				Label panInLabel = Find<Label>(dialog, "labelPanPanInPercent");
				CheckBox sync = Find<CheckBox>(dialog, "checkBoxSyncInOut");

				// Each fade list holds the CurveType names in enum order, with Smooth preselected.
				foreach (string name in new[] { "comboBoxLeadInFadeType", "comboBoxMainFadeType", "comboBoxLeadOutFadeType" })
				{
					ComboBox fadeTypes = Find<ComboBox>(dialog, name);
					Assert.Equal(Enum.GetNames(typeof(CurveType)), fadeTypes.Items.Cast<string>());
					Assert.Equal("Smooth", fadeTypes.SelectedItem);
				}

				// Sync is on by default: a preset on the in-slider moves the out-slider too.
				Assert.True(sync.Checked);
				// Volume menu item 1 is 0 dB.
				volumeIn.ContextMenu.MenuItems[1].PerformClick();
				Assert.Equal("0 dB", volumeInLabel.Text);
				Assert.Equal("0 dB", volumeOutLabel.Text);

				sync.Checked = false;
				// Volume menu item 0 is 6 dB (slider 200) and item 3 is -Infinity dB.
				volumeIn.ContextMenu.MenuItems[0].PerformClick();
				volumeOut.ContextMenu.MenuItems[3].PerformClick();
				Assert.Equal("6 dB", volumeInLabel.Text);
				Assert.Equal("-Infinity dB", volumeOutLabel.Text);

				// Turning sync on copies in onto out.
				sync.Checked = true;
				Assert.Equal(200, volumeOut.Value);
				Assert.Equal("6 dB", volumeOutLabel.Text);

				// Pan menu item 2 is Pan Right and item 1 is Center; with sync on, the out label
				// follows.
				panIn.ContextMenu.MenuItems[2].PerformClick();
				Assert.Equal("Pan Right", panInLabel.Text);
				Assert.Equal("Pan Right", Find<Label>(dialog, "labelPanPanOutPercent").Text);
				// Labels are checked after OnScroll, the event a drag raises. The side comes from
				// the direction away from 100: 130 reads 30 % Left, and 70 reads 30 % Right.
				panIn.Value = 130;
				Raise(panIn, "OnScroll", EventArgs.Empty);
				Assert.Equal("Pan 30 % Left", panInLabel.Text);
				panIn.Value = 70;
				Raise(panIn, "OnScroll", EventArgs.Empty);
				Assert.Equal("Pan 30 % Right", panInLabel.Text);
				panIn.ContextMenu.MenuItems[1].PerformClick();
				Assert.Equal("Center", panInLabel.Text);

				// Lead slider 7 reads 700 ms, and sync copies the out-lead onto the in-lead.
				leadOut.Value = 7;
				Raise(leadOut, "OnScroll", EventArgs.Empty);
				Assert.Equal("700 ms", Find<Label>(dialog, "labelPanLeadOutMs").Text);
				Assert.Equal("700 ms", Find<Label>(dialog, "labelPanLeadInMs").Text);

				Find<Button>(dialog, "buttonCancel").PerformClick();
			});

			// Cancel saves and applies nothing.
			AssertUntouched(vegas);
			Assert.Equal(stored, File.ReadAllText(SettingsFile));
		}
	}
}
