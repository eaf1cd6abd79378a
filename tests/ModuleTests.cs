using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Amadeus.Tests
{
    public class ModuleTests
    {
        /// <summary>
        /// Plays beats as Player does: a fresh array of eight empty channels each beat.
        /// </summary>
        internal static List<string[]> Beats(Module module, int count)
        {
            var beats = new List<string[]>();
            module.Reset();
            int bpm = 120;
            for (int i = 0; i < count; i++)
            {
                var channels = new string[] { "", "", "", "", "", "", "", "" };
                module.Beat(ref bpm, ref channels);
                beats.Add(channels);
            }
            return beats;
        }

        [Fact]
        public void Module1RepeatsItsChordsAndMelodyAfterReset()
        {
            var module = new Module1();
            var first = Beats(module, 32);
            var again = Beats(module, 32);
            Assert.Equal(first, again);

            // Beat 0 of a bar: the chord's root, its bass an octave down, and the melody from C6.
            Assert.Equal(Helper.Transpose(first[0][0], -12), first[0][4]);
            Assert.Equal("C6", first[0][5]);
            // The arpeggio runs 0,1,2,3,2,1,3,2 over the bar, one channel per chord note.
            Assert.Equal(first[2][2], first[4][2]);
            Assert.Equal(first[1][1], first[5][1]);
            Assert.Equal(first[3][3], first[6][3]);
            // The melody rotates over channels 5, 6 and 7.
            Assert.True(Helper.IsNote(first[1][6]) && Helper.IsNote(first[2][7]) && Helper.IsNote(first[3][5]));
        }

        [Fact]
        public void Module1ArpeggiatesTheChosenChordWhenAutoIsNot1()
        {
            var module = new Module1();
            module.SetParameter("auto", "0");
            // Until a chord is chosen the table's first plays; a chord not in the table is refused.
            Assert.Equal("A3", Beats(module, 1)[0][0]);
            string message;
            Assert.False(module.ValidateParameter("chord", "Xm", out message));
            Assert.Equal("Must be a chord. Eg. 'Am7'", message);
            module.SetParameter("chord", "D7");
            Assert.Equal(new[] { "D5", "F#5", "A5", "C6" }, Beats(module, 4).Select((c, i) => c[i]));
            module.SetParameter("chord", "C");
            Assert.Equal(new[] { "C5", "E5", "G5", "C6" }, Beats(module, 4).Select((c, i) => c[i]));
        }

        [Fact]
        public void Module2WalksTheScaleUpAndBackWithARestOnBeat15()
        {
            var notes = Beats(new Module2(), 17).Select(c => c[0]).ToArray();
            Assert.Equal(new[] { "C4", "D4", "E4", "F4", "G4", "A4", "B4", "C5",
                "B4", "A4", "G4", "F4", "E4", "D4", "C4", "", "C4" }, notes);

            // From A9 only A9 and B9 can be named: the walk plays those and rests.
            var module = new Module2();
            module.SetParameter("key", "A9");
            Assert.Equal(new[] { "A9", "B9", "A9", "" }, Beats(module, 4).Select(c => c[0]));
        }

        [Fact]
        public void Module3PlaysItsChordOnTheFirstOf16Beats()
        {
            var beats = Beats(new Module3(), 17);
            Assert.Equal(new[] { "C4", "E4", "G4", "B4", "D5", "", "", "" }, beats[0]);
            Assert.All(beats.Skip(1).Take(15), c => Assert.All(c, n => Assert.Equal("", n)));
            Assert.Equal(beats[0], beats[16]);
        }
    }
}
