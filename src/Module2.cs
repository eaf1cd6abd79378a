/*
 * Plays a scale built from the "key" and "scale" parameters as a repeating 16-beat up-and-down run
 * on channel 0, leaving the tempo unchanged. The note list is rebuilt at each 16-beat boundary, so
 * parameter changes take effect at the start of the next run.
 */
using System;
using System.Collections.Generic;

namespace Amadeus
{
    class Module2 : Module
    {
        /// <summary>
        /// Filled at each 16-beat boundary and read by every Beat in between.
        /// </summary>
        List<string> scaleNotes = new List<string>();

        int pos;

        public Module2()
        {
            SetParameter("key", "C4");
            SetParameter("scale", "*-*-**-*-*-**");
        }

        public override string[] GetParameterNames() { return new string[] { "key", "scale" }; }

        public override bool ValidateParameter(string name, string value, out string message)
        {
            switch (name)
            {
                case "key":
                    if (!Helper.IsNote(value))
                    {
                        message = "Must be a note. Eg. 'C4'";
                        return false;
                    }
                    break;
                case "scale":
                    foreach (var c in value)
                    {
                        if (!(c == '*' || c == '-'))
                        {
                            message = "Valid characters are '*' (interval enabled) and '-' (interval disabled)";
                            return false;
                        }
                    }
                    break;
            }

            message = "";
            return true;
        }

        public override void Reset()
        {
            pos = 0;
        }

        public override void Beat(ref int bpm, ref string[] channels)
        {
            if (pos % 16 == 0)
            {
                var key = GetParameter("key");
                var scale = GetParameter("scale");
                scaleNotes.Clear();

                for (var i = 0; i < scale.Length; i++)
                {
                    // Scale position i means i semitones above the key. The default pattern gives
                    // a major scale spanning one octave. Notes above B9 (119), the highest that
                    // Helper.NoteStr can name, are left out.
                    if (scale[i] == '*' && Helper.NoteInt(key) + i < 120) scaleNotes.Add(Helper.Transpose(key, i));
                }
            }

            var scalePos = pos % 16;
            // Positions past the top reflect back down. With the default eight notes, pos 8 gives
            // 14 − 8 = 6, pos 14 gives 0 and pos 15 gives −1, so the run is eight up, seven down,
            // then one silent beat. An empty list also yields −1 and silence, and with more than
            // 16 notes only the first 16 are played.
            if (scalePos >= scaleNotes.Count) scalePos = (scaleNotes.Count - 1) * 2 - scalePos;
            if (scalePos < 0) scalePos = -1;
            if (scalePos >= 0) channels[0] = scaleNotes[scalePos];

            pos++;
        }
    }
}
