/*
 * Generates an eight-beat bar at 240 bpm. A chord is chosen at each bar start, and its four tones
 * are arpeggiated on channels 0–3 with a bass line an octave lower on channel 4. A melody walks
 * through the chord's pitch classes on channels 5–7. Reset builds the chord tables and reseeds the
 * random generator, and Beat depends on it having run, which the constructor ensures. beatCount,
 * noteon and the previous melody note carry state from one Beat call to the next.
 */
using System;
using System.Collections.Generic;

namespace Amadeus
{
    public class Module1 : Module
    {
        /// <summary>
        /// Beats since Reset; its value mod 8 is the position within the bar.
        /// </summary>
        int beatCount;
        string[] notes;
        string[] chords;
        Dictionary<string, string[]> chordnotes;
        string chord;
        Random random;
        /// <summary>
        /// Pitch class and octave of the previous melody note, or -1 before the first one.
        /// </summary>
        int lastNote;
        int lastOctave;
        /// <summary>
        /// Indexed by pitch class, 0 for C up to 11 for B, and refilled at each bar start for the
        /// current chord.
        /// </summary>
        bool[] noteon = new bool[12];

        /// <summary>
        /// Chord mode starts in automatic selection, with the first chord of the table ready for
        /// manual mode. Reset builds the table that ValidateParameter checks chords against.
        /// </summary>
        public Module1()
        {
            Reset();
            SetParameter("auto", "1");
            SetParameter("chord", chords[0]);
        }

        public override string[] GetParameterNames() { return new string[] { "auto", "chord" }; }

        public override bool ValidateParameter(string name, string value, out string message)
        {
            if (name == "chord" && !chordnotes.ContainsKey(value))
            {
                message = "Must be a chord. Eg. 'Am7'";
                return false;
            }

            message = "";
            return true;
        }

        public override void Reset()
        {
            // A fixed seed makes the chord and melody sequence repeat identically after every
            // Reset.
            random = new Random(1234567890);
            beatCount = 0;
            notes = new string[] { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };
            // Auto mode picks only from these chords; the other keys of chordnotes are reached
            // only by setting "chord" by hand.
            chords = new string[] { "Am7", "Bdim7", "CM7", "Dm7", "Em7", "FM7", "G7" };
            // Every voicing lists four notes from low to high, and Beat reads positions 0 to 3 of
            // whichever voicing is current.
            chordnotes = new Dictionary<string, string[]>();
            chordnotes.Add("Am7", new string[] { "A3", "C4", "E4", "G4" });
            chordnotes.Add("Bdim7", new string[] { "B3", "D4", "F4", "A4" });
            chordnotes.Add("CM7", new string[] { "C4", "E4", "G4", "B4" });
            chordnotes.Add("Dm7", new string[] { "D4", "F4", "A4", "C5" });
            chordnotes.Add("Em7", new string[] { "E4", "G4", "B4", "D5" });
            chordnotes.Add("FM7", new string[] { "F4", "A4", "C5", "E5" });
            chordnotes.Add("Em", new string[] { "E4", "G4", "B4", "E5" });
            chordnotes.Add("E", new string[] { "E4", "G#4", "B4", "E5" });
            chordnotes.Add("E7", new string[] { "E4", "G#4", "B4", "D5" });
            chordnotes.Add("Am", new string[] { "A4", "C5", "E5", "A5" });
            chordnotes.Add("A", new string[] { "A4", "C#5", "E5", "A5" });
            chordnotes.Add("A7", new string[] { "A4", "C#5", "E5", "G5" });
            chordnotes.Add("Dm", new string[] { "D5", "F5", "A5", "D6" });
            chordnotes.Add("D", new string[] { "D5", "F#5", "A5", "D6" });
            chordnotes.Add("D7", new string[] { "D5", "F#5", "A5", "C6" });
            chordnotes.Add("F", new string[] { "F4", "A4", "C5", "F5" });
            chordnotes.Add("C", new string[] { "C5", "E5", "G5", "C6" });
            chordnotes.Add("G", new string[] { "G4", "B4", "D5", "G5" });
            chordnotes.Add("B7", new string[] { "B4", "D#5", "F#5", "A5" });
            chordnotes.Add("C7", new string[] { "C5", "E5", "G5", "A#5" });
            chordnotes.Add("G7", new string[] { "G4", "B4", "D5", "F5" });
            // -1 makes the next Beat start the melody at C6 instead of stepping from a previous
            // note.
            lastNote = -1;
            lastOctave = -1;
        }

        public override void Beat(ref int bpm, ref string[] channels)
        {
            // Overrides on every beat whatever tempo the caller passed in.
            bpm = 240;

            // A new chord is picked only at bar starts. In manual mode the "chord" parameter is a
            // key of chordnotes: the constructor sets one and ValidateParameter refuses the rest.
            if (beatCount % 8 == 0)
            {
                if (GetParameter("auto") == "1")
                {
                    chord = chords[random.Next(chords.Length)];
                    SetParameter("chord", chord);
                }
                else
                {
                    chord = GetParameter("chord");
                }

                // Marks which of the 12 pitch classes belong to the chord, ignoring octave. The
                // melody walk below only stops on marked classes.
                for (var i = 0; i < notes.Length; i++)
                {
                    noteon[i] = false;
                    var voicing = chordnotes[chord];
                    for (var m = 0; m < voicing.Length; m++)
                    {
                        // Dropping the octave digit turns "A3" into "A" and "G#4" into "G#", so a
                        // class doubled in a voicing, like E in "Em", marks a single entry.
                        if (notes[i] == voicing[m].Substring(0, voicing[m].Length - 1))
                        {
                            noteon[i] = true;
                        }
                    }
                }
            }

            // Over one bar the upper voices play chord positions 0,1,2,3,2,1,3,2. Channel 4 takes
            // positions 0,1,2,1 an octave down on even beats; for Am7 the first bass note is A3 −
            // 12 = A2. Odd beats leave channel 4 empty, so the previous bass note keeps sounding.
            switch (beatCount % 8)
            {
                case 0:
                    channels[0] = chordnotes[chord][0];
                    channels[4] = Helper.Transpose(chordnotes[chord][0], -12);
                    break;
                case 1:
                    channels[1] = chordnotes[chord][1];
                    break;
                case 2:
                    channels[2] = chordnotes[chord][2];
                    channels[4] = Helper.Transpose(chordnotes[chord][1], -12);
                    break;
                case 3:
                    channels[3] = chordnotes[chord][3];
                    break;
                case 4:
                    channels[2] = chordnotes[chord][2];
                    channels[4] = Helper.Transpose(chordnotes[chord][2], -12);
                    break;
                case 5:
                    channels[1] = chordnotes[chord][1];
                    break;
                case 6:
                    channels[3] = chordnotes[chord][3];
                    channels[4] = Helper.Transpose(chordnotes[chord][1], -12);
                    break;
                case 7:
                    channels[2] = chordnotes[chord][2];
                    break;
            }

            int n, o;
            if (lastNote == -1)
            {
                n = 0; o = 6;
            }
            else
            {
                n = lastNote;
                o = lastOctave;
                bool up;

                // The step direction leans toward octave 6. At octave 5 or lower the melody goes
                // up two times in three, at 7 or higher one time in three, and otherwise the odds
                // are even.
                if (o <= 5) up = random.Next(3) < 2;
                else if (o >= 7) up = random.Next(3) < 1;
                else up = random.Next(2) == 0;

                // Runs exactly once, so the melody moves to the next chord tone each beat.
                for (int m = 1, p = 0; p < m; p++)
                {
                    bool found = false;
                    // Steps one semitone at a time, carrying into the next or previous octave at
                    // the B/C boundary, until a marked pitch class is reached. Each chord marks at
                    // least one class, so the loop ends. For example, going up from E4 in Am7
                    // skips F and F# and stops on G4.
                    while (!found)
                    {
                        if (up) n++;
                        else n--;
                        if (n == 12)
                        {
                            n = 0;
                            o++;
                        }
                        if (n == -1)
                        {
                            n = 11;
                            o--;
                        }
                        if (noteon[n])
                        {
                            found = true;
                        }
                    }
                }
            }
            // Melody notes rotate over channels 5, 6 and 7, so each channel is retriggered only
            // every third beat and a note can sound for up to three beats.
            channels[5 + beatCount % 3] = notes[n] + o;

            lastNote = n;
            lastOctave = o;
            beatCount++;
        }
    }
}
