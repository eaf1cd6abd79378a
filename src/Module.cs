/*
 * Base class for note generators. Parameters are kept as a string map, and each Beat call fills a
 * per-beat array of channel strings in which an empty string starts no new note.
 */
using System.Collections.Generic;

namespace Amadeus
{
    public class Module
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();

        public virtual string[] GetParameterNames() { return new string[0]; }

        /// <summary>
        /// An unset name reads as an empty string rather than throwing.
        /// </summary>
        public string GetParameter(string name)
        {
            if (parameters.ContainsKey(name)) return parameters[name];
            return "";
        }

        public void SetParameter(string name, string value)
        {
            // Stores the value without running ValidateParameter.
            parameters[name] = value;
        }

        public virtual bool ValidateParameter(string name, string value, out string message)
        {
            message = "";
            return true;
        }

        public virtual void Reset()
        {
        }

        public virtual void Beat(ref int bpm, ref string[] channels)
        {
            channels = new string[] { "", "", "", "", "", "", "", "" };
        }
    }
}
