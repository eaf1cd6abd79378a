/*
 * Sounds a fixed five-note stack, C4 E4 G4 B4 D5, on channels 0–4 at the first of every 16 beats
 * and nothing otherwise, leaving the tempo unchanged.
 */
namespace Amadeus
{
    class Module3 : Module
    {
        int pos;

        public override void Reset()
        {
            pos = 0;
        }

        public override void Beat(ref int bpm, ref string[] channels)
        {
            channels = new string[] { "", "", "", "", "", "", "", "" };

            if (pos % 16 == 0)
            {
                channels[0] = "C4";
                channels[1] = "E4";
                channels[2] = "G4";
                channels[3] = "B4";
                channels[4] = "D5";
            }

            pos++;
        }
    }
}
