/*
 * Adds envelope points over the timeline selection on every selected audio track of a Vegas
 * project. The constructor stores the Vegas object, the script's directory and a tiny Timecode
 * step in static fields. It then loads the AlwaysShowSettings option from qesettings.dat in that
 * directory and, unless only settings were asked for, checks for a selected audio track and a
 * non-empty selection. Next it shows MainForm or calls its ApplyWithDefaultValues. ApplyEnvelope
 * and its helpers read the static vegasObject and nanosecond, so the constructor must run before
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XMLOptions;
using Sony.Vegas;

namespace QuickEnvelope
{
    public class QuickEnvelope
    {
        internal const string appName = "QuickEnvelope 2.0";
        internal static Vegas vegasObject;
        /// <summary>
        /// Small step used to nudge the last point off an event end and to stand in for a zero
        /// lead-in or lead-out.
        /// </summary>
        internal static Timecode nanosecond;
        internal static string startPath = string.Empty;
        internal static double resolution = 100;
        internal static XMLOptions.XMLOptions Options = new XMLOptions.XMLOptions();
        internal static bool alwaysShowSettings = true;

        public QuickEnvelope(Vegas vo, string file, bool settingsOnly)
        {
            vegasObject = vo;
            startPath = System.IO.Path.GetDirectoryName(file);
            nanosecond = new Timecode(0.0001);

            try
            {
                MainForm mainForm = new MainForm(settingsOnly);

                Options.Path = System.IO.Path.Combine(startPath, "qesettings.dat");
                // bool.Parse throws on any stored text other than True or False in any case; the
                // catch below reports it like the validation errors.
                alwaysShowSettings = bool.Parse(Options.Load("AlwaysShowSettings", alwaysShowSettings.ToString()));
                
                if (settingsOnly)
                    mainForm.ShowDialog();
                else
                {
                    // A zero count throws before any form is shown, so the message box is the only
                    // output.
                    if (GetSelectedAudioTracksCount() == 0)
                        throw new Exception("You have to select at least one audiotrack.");
                    if (vegasObject.SelectionLength.ToMilliseconds() == 0)
                        throw new Exception("You must make a timeline selection.");

                    if (alwaysShowSettings)
                        mainForm.ShowDialog();
                    else
                        mainForm.ApplyWithDefaultValues();
                }
            }
            catch (Exception ex)
            {
                // Catches every exception raised while the form runs too, so a failure in
                // ApplyEnvelope ends as a message box and not a crash.
                MessageBox.Show(ex.Message, "Message");
            }
        }

        internal static void SetFlatStyleSystem(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ButtonBase button = control as ButtonBase;
                GroupBox groupBox = control as GroupBox;
                if (button != null)
                {
                    button.FlatStyle = FlatStyle.System;
                }
                else if (groupBox != null)
                {
                    groupBox.FlatStyle = FlatStyle.System;
                }

                // Recurses into every child, so buttons and group boxes inside nested containers
                // are styled as well.
                SetFlatStyleSystem(control);
            }
        }

        internal static void ApplyEnvelope(EnvelopeType envelopeType, Timecode start, Timecode length,
             double valueIn, double valueOut, Timecode leadIn, Timecode leadOut,
             CurveType leadInCurveType, CurveType mainCurveType, CurveType leadOutCurveType, bool overwrite)
        {
            // With a zero lead-in, the main point would land at start, where the first point goes.
            if (leadIn.ToMilliseconds() == 0)
                leadIn = nanosecond;
            if (leadOut.ToMilliseconds() == 0)
                leadOut = nanosecond;

            // Kept so each track starts from the full selection length, since length may be
            // shortened for the previous track.
            Timecode selectionLength = length;
            foreach (Track track in vegasObject.Project.Tracks)
                if (track.IsAudio() && track.Selected)
                {
                    // Check last event in track
                    length = selectionLength;
                    // Example: start 1000 ms, length 2000 ms and an event ending at 3000 ms put
                    // the last point one nanosecond before 3000 ms.
                    if (PositionHasEventEnd(start + length, track))
                        length -= nanosecond;


                    // Get envelope or create if it doesn't exist
                    Envelope envelope = GetEnvelope(envelopeType, track.Envelopes);
                    // Read before any deletion, so the envelope returns to its earlier levels at
                    // both ends.
                    double valueStart = envelope.ValueAt(start);
                    double valueEnd = envelope.ValueAt(start + length);

                    // Delete points if overwrite
                    if (overwrite)
                        DeletePointsBetweenSelection(envelope, start, length);
                    // Exception handling (if points are already there)
                    else
                    {
                        // A start at zero is exempt because no point is added there. A throw here
                        // leaves points already added on earlier tracks.
                        if (envelope.Points.Contains(start) && start.ToMilliseconds() != 0)
                            throw new Exception("There already is a point at " + start.ToString() + ".");
                        else if (envelope.Points.Contains(start + leadIn))
                            throw new Exception("There already is a point at " +
                                (start + leadIn).ToString() + ".");
                        else if (envelope.Points.Contains(start + length - leadOut))
                            throw new Exception("There already is a point at " +
                                (start + length - leadOut).ToString() + ".");
                        else if (envelope.Points.Contains(start + length))
                            throw new Exception("There already is a point at " +
                                (start + length).ToString() + ".");
                    }


                    // Add points (only the first one if it is at the beginning)
                    if (start.ToMilliseconds() != 0)
                        envelope.Points.Add(new EnvelopePoint(start, valueStart, leadInCurveType));
                    // Example: start 1000, length 2000, lead-in 200, lead-out 300 give points at
                    // 1000, 1200, 2700 and 3000 ms.
                    envelope.Points.Add(new EnvelopePoint(start + leadIn, valueIn, mainCurveType));
                    envelope.Points.Add(new EnvelopePoint(start + length - leadOut, valueOut, leadOutCurveType));
                    // The closing point uses the default curve type.
                    envelope.Points.Add(new EnvelopePoint(start + length, valueEnd));
                }
        }

        internal static bool PositionHasEventEnd(Timecode position, Track track)
        {
            foreach (TrackEvent currentEvent in track.Events)
                if ((currentEvent.Start.ToMilliseconds() + currentEvent.Length.ToMilliseconds()) == position.ToMilliseconds())
                    return true;
            return false;
        }

        internal static double ConvertToDecibel(double decimalValue, double resolution)
        {
            // Example: 50 with a resolution of 100 gives 20 × log10(0.5), about −6.02 dB. Zero
            // gives negative infinity.
            return (20.0 * Math.Log10(decimalValue / resolution));
        }

        internal static double ConvertToLinear(double decibelValue)
        {
            // Inverse of ConvertToDecibel without the resolution: −6.02 dB gives about 0.5.
            return Math.Pow(10, (decibelValue / 20));
        }

        internal static void DeletePointsBetweenSelection(Envelope envelope, Timecode start, Timecode length)
        {
            Timecode pointPosition = new Timecode(0);
            // Walks backward so a removal never shifts a point still to be visited, and stops at
            // the first point found before start.
            for (int i = envelope.Points.Count - 1; i >= 0; i--)
            {
                EnvelopePoint point = (EnvelopePoint)envelope.Points[i];
                pointPosition = point.X;
                // A point at time zero is never removed.
                if (pointPosition >= start && pointPosition <= start + length && point.X.ToMilliseconds() != 0)
                    envelope.Points.Remove(envelope.Points[i]);
                if( pointPosition < start )
                    break;
            }
        }

        internal static Envelope GetEnvelope(EnvelopeType type, Envelopes envelopeCollection)
        {
            if (envelopeCollection.HasEnvelope(type))
            {
                // Placeholder only. The loop overwrites it, and the last envelope of a matching
                // type wins.
                Envelope returnEnvelope = new Envelope(type);
                foreach (Envelope envelope in envelopeCollection)
                {
                    if (envelope.Type == type)
                        returnEnvelope = envelope;
                }

                return returnEnvelope;
            }
            else
            {
                Envelope newEnvelope = new Envelope(type);
                // Add returns the new index, which is used to fetch the envelope from the
                // collection.
                return (Envelope) envelopeCollection[envelopeCollection.Add(newEnvelope)];
            }
        }

        internal static int GetSelectedAudioTracksCount()
        {
            int count = 0;
            foreach (Track track in vegasObject.Project.Tracks)
                if (track.IsAudio() && track.Selected)
                    count = count + 1;
            return count;
        }
    }
}
