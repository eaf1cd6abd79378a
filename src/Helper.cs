/*
 * Converts sharp-spelled note names such as "C#4" to and from integer pitches, where pitch = 12 ×
 * octave + semitone index from C, and formats notes as fixed-width text cells. Parsing treats the
 * last character as the octave digit and everything before it as the note name.
 */
using System.Collections.Generic;

namespace Amadeus
{
    class Helper
    {
        static string[] sNotes = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };
        static string[] sOctaves = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };

        static Dictionary<string, int> notes = new Dictionary<string, int>()
        { { "C", 0 }, { "C#", 1 }, { "D", 2 }, { "D#", 3 }, { "E", 4 }, { "F", 5 }, { "F#", 6 }, { "G", 7 }, { "G#", 8 }, { "A", 9 }, { "A#", 10 }, { "B", 11 } };
        static Dictionary<string, int> octaves = new Dictionary<string, int>() { { "0", 0 }, { "1", 1 }, { "2", 2 }, { "3", 3 }, { "4", 4 }, { "5", 5 }, { "6", 6 }, { "7", 7 }, { "8", 8 }, { "9", 9 } };

        /// <summary>
        /// A valid note is a name from C to B, sharps only, followed by one octave digit 0–9. So
        /// "A#3" passes, but "Bb3", "C" and "C10" fail.
        /// </summary>
        public static bool IsNote(object value)
        {
            if (value == null) return false;
            if (!(value is string)) return false;
            var s = (string)value;
            if (s.Length < 2) return false;
            var n = s.Substring(0, s.Length - 1);
            var o = s.Substring(s.Length - 1);
            if (!notes.ContainsKey(n)) return false;
            if (!octaves.ContainsKey(o)) return false;
            return true;
        }
        public static int NoteInt(string value)
        {
            var n = value.Substring(0, value.Length - 1);
            var o = value.Substring(value.Length - 1);
            return notes[n] + 12 * octaves[o];
        }

        public static int NoteIntB(string value)
        {
            return notes[value];
        }

        /// <summary>
        /// Inverse of NoteInt for pitches 0 through 119: 49 gives index 1 and octave 4, so "C#4".
        /// </summary>
        public static string NoteStr(int value)
        {
            var n = value % 12;
            var o = value / 12;
            return sNotes[n] + sOctaves[o];
        }

        public static string Transpose(string note, int semitones)
        {
            return NoteStr(NoteInt(note) + semitones);
        }

        /// <summary>
        /// Single-letter names get a "-" pad so every cell has the same width: ("C4", 64) gives
        /// "|C-401v64..." and ("C#4", 5) gives "|C#401v05...".
        /// </summary>
        public static string ToMPT(string note, int volume)
        {
            var n = note.Substring(0, note.Length - 1);
            var o = note.Substring(note.Length - 1);
            return "|" + n + (n.Length == 1 ? "-" : "") + o + "01v" + $"{volume:00}" + "...";
        }
    }
}
