/*
 * Checks Helper's note handling: which values count as notes, note numbers as semitones from C0
 * (each octave adds 12), transposing, and the pattern cell that ToMPT writes.
 */
using Xunit;

namespace Amadeus.Tests
{
    public class HelperTests
    {
        [Fact]
        public void IsNoteRejectsWhatIsNotANameAndAnOctaveDigit()
        {
            Assert.True(Helper.IsNote("C#4"));
            Assert.True(Helper.IsNote("B0"));
            Assert.False(Helper.IsNote(null));
            Assert.False(Helper.IsNote(4));
            Assert.False(Helper.IsNote("C"));
            Assert.False(Helper.IsNote("H4"));
            // A flat spelling is refused, while the sharp spelling on the line before is accepted.
            Assert.False(Helper.IsNote("Db4"));
            Assert.False(Helper.IsNote("C10"));
        }

        [Fact]
        public void NoteNumbersCountSemitonesFromC0()
        {
            Assert.Equal(57, Helper.NoteInt("A4"));
            // C#1 is 12 for octave 1 plus 1 for the sharp.
            Assert.Equal(13, Helper.NoteInt("C#1"));
            Assert.Equal("A4", Helper.NoteStr(57));
            Assert.Equal("B9", Helper.NoteStr(119));
            Assert.Equal("C5", Helper.Transpose("B4", 1));
            Assert.Equal("A#2", Helper.Transpose("A#3", -12));
        }

        [Fact]
        public void ToMPTWritesOnePatternCell()
        {
            Assert.Equal("|C-401v64...", Helper.ToMPT("C4", 64));
            // The volume is zero-padded to two digits, so 7 is written as v07.
            Assert.Equal("|F#501v07...", Helper.ToMPT("F#5", 7));
        }
    }
}
