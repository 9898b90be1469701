using System;
using System.Collections.Generic;

namespace RalbeRex.Algorithm.Data
{
    /// <summary>
    /// The legacy text block of one device in a .dat file: optional '#' comment lines, one
    /// "USER &lt;part number&gt;" line per part number, the "DEVICE &lt;name&gt; ..." line, then its
    /// parameter lines (SEARCH, BOUND, BODY... see LegacyParameters), kept as read.
    /// </summary>
    public class Legacy
    {
        List<string> _comments = new List<string>();
        List<string> _lines = new List<string>();
        string _deviceLineRest = string.Empty;

        /// <summary>
        /// The device name; empty until a DEVICE line was read.
        /// </summary>
        public string Device { get; set; }

        public List<string> PartNumbers { get; set; }

        public Legacy()
        {
            Device = string.Empty;
            PartNumbers = new List<string>();
        }

        public void Deserialize(string line)
        {
            string[] tokens = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0)
            {
                return;
            }

            if (line[0] == '#')
            {
                _comments.Add(line);
            }
            else if (tokens[0] == "USER")
            {
                if (tokens.Length > 1 && !PartNumbers.Contains(tokens[1]))
                {
                    PartNumbers.Add(tokens[1]);
                }
            }
            else if (tokens[0] == "DEVICE" && tokens.Length > 1)
            {
                Device = tokens[1];
                _deviceLineRest = string.Join(" ", tokens, 2, tokens.Length - 2);
            }
            else
            {
                _lines.Add(line);
            }
        }

        /// <summary>
        /// The block as Deserialize reads it back; withUsers false leaves out the USER lines.
        /// </summary>
        public string Serialize(bool withUsers = true)
        {
            List<string> output = new List<string>(_comments);
            if (withUsers)
            {
                foreach (string partNum in PartNumbers)
                {
                    output.Add("USER " + partNum);
                }
            }
            output.Add(("DEVICE " + Device + " " + _deviceLineRest).TrimEnd());
            output.AddRange(_lines);
            return string.Join(Environment.NewLine, output);
        }

        public Legacy Clone()
        {
            return new Legacy()
            {
                Device = Device,
                PartNumbers = new List<string>(PartNumbers),
                _comments = new List<string>(_comments),
                _lines = new List<string>(_lines),
                _deviceLineRest = _deviceLineRest
            };
        }
    }
}
