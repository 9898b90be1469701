/*
 * Models one line of tag text as an ordered list of XmlPair header/value entries. Decode fills the
 * list from text shaped like <Header[Value]>, and the Serialize variants join each pair's own
 * Serialize output back into a string. The IsIdentical overload and GetSelf turn pairs into
 * GenericParameterConflictVM rows for a conflict view. They read the list in one of two layouts.
 * If the second pair has a non-blank header, entry 0 names the group and later entries are named
 * parameters; otherwise entries alternate name, value. XmlOcv reads fixed positions 0 to 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RalbeRex.ConflictManager;
using RalbeRex.Core.Utilities;
using RalbeRex.Utilities;
using System.Windows;

namespace RalbeRex.Algorithm.Data
{
    public class XmlGeneral
    {
        /// <summary>
        /// Only a tag: subclass constructors set it, XmlOcv sets Ocv, and the first IsIdentical
        /// requires equal tags before comparing pairs.
        /// </summary>
        public enum XmlType
        {
            General,
            Algorithm,
            Parameter,
            Ocv,
            SideFillet,
            PrePaste,
            LeadRinger,
            ChipSideFillet,
            Classifier
        };

        protected XmlType _xmlType;
        /// <summary>
        /// Reads or writes the header of the first pair. It returns empty when the list is null or
        /// empty, and setting it then does nothing.
        /// </summary>
        public string FirstName
        {
            get 
            {
                if (algoList != null && algoList.Count > 0)
                {
                    return algoList[0].Header;
                }
                return string.Empty;
            }
            set
            {
                if (algoList != null && algoList.Count > 0)
                {
                    algoList[0].Header = value;
                }
            }
        }

        public string FirstValue
        {
            get
            {
                if (algoList != null && algoList.Count > 0)
                {
                    return algoList[0].Value;
                }
                return string.Empty;
            }
            set
            {
                if (algoList != null && algoList.Count > 0)
                {
                    algoList[0].Value = value;
                }
            }
        }

        public XmlType xmlType
        {
            get { return _xmlType; }
            set { _xmlType = value; }
        }

        /// <summary>
        /// The Serialize methods and the first-pair accessors check this for null before use; the
        /// other methods read it directly.
        /// </summary>
        protected List<XmlPair> algoList;
        public List<XmlPair> AlgoList
        {
            get { return algoList; }
            set { algoList = value; }
        }

        public XmlGeneral()
        {
            algoList = new List<XmlPair>();
            _xmlType = XmlType.General;
        }

        /// <summary>
        /// The pair list is deep-copied so edits to the clone never reach this instance's pairs;
        /// the clone keeps this line's own type (an XmlOcv gives an XmlOcv).
        /// </summary>
        public XmlGeneral Clone()
        {
            // MemberwiseClone keeps the runtime type and _xmlType, but on its own it would leave
            // both objects sharing one list, so the list is replaced next.
            XmlGeneral copy = (XmlGeneral)MemberwiseClone();
            copy.AlgoList = (List<XmlPair>)Copy.DeepCopy(algoList);
            return copy;
        }

        public virtual void Decode(string line)
        {
            // Lazy groups stop the header at the first '[' and the value at the first "]>". For
            // example, "<A[1]><B[2]>" adds (A,1) and (B,2). Text outside matches is ignored, and
            // pairs are appended, so decoding twice onto one instance accumulates entries.
            Regex reg = new Regex(@"\<(.*?)\[(.*?)\]\>");
            MatchCollection col = reg.Matches(line);
            if (col.Count > 0)
            {
                for (int i = 0; i < col.Count; i++)
                {
                    XmlPair pair = new XmlPair();
                    pair.Header = col[i].Groups[1].Value;
                    pair.Value = col[i].Groups[2].Value;
                    algoList.Add(pair);
                }
            }
        }

        /// <summary>
        /// Concatenates each pair's output with no separator; a null or empty list gives an empty
        /// string.
        /// </summary>
        public virtual string SerializeNoSpace()
        {
            string output = string.Empty;
            if (algoList != null)
            {
                int count = algoList.Count;
                if (count > 0)
                {
                    output += algoList[0].Serialize();
                }
                for (int i = 1; i < count; i++)
                {
                    output += algoList[i].Serialize();
                }
            }
            return output;
        }

        /// <summary>
        /// Puts a single space between pair outputs, with no leading or trailing space.
        /// </summary>
        public virtual string Serialize()
        {
            string output = string.Empty;
            if (algoList != null)
            {
                int count = algoList.Count;
                if (count > 0)
                {
                    output += algoList[0].Serialize();
                }
                for (int i = 1; i < count; i++)
                {
                    output += " " + algoList[i].Serialize();
                }
            }
            return output;
        }

        /// <summary>
        /// Only the first pair's text is padded. If it serializes to 10 characters and rightPadding
        /// is 16, six spaces are added, then each later pair adds a space and its text. A first
        /// pair longer than the width is left as is.
        /// </summary>
        public virtual string Serialize(int rightPadding)
        {
            string output = string.Empty;
            if (algoList != null)
            {
                int count = algoList.Count;
                if (count > 0)
                {
                    output += algoList[0].Serialize();
                    output = output.PadRight(rightPadding);
                }
                for (int i = 1; i < count; i++)
                {
                    output += " " + algoList[i].Serialize();
                }
            }
            return output;
        }

        public virtual bool IsIdentical(XmlGeneral other)
        {
            // Pairs are compared by position, so the same pairs in a different order do not count
            // as identical.
            if (_xmlType != other.xmlType) { return false; }
            if (algoList.Count != other.AlgoList.Count) { return false; }

            for (int i = 0; i < algoList.Count; i++)
            {
                if (!algoList[i].IsIdentical(other.AlgoList[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends a row to parameters for each entry that differs from other or is present on one
        /// side only. Rows are added, never removed, so the caller can accumulate over many lines.
        /// </summary>
        public virtual void IsIdentical(XmlGeneral other,ref List<GenericParameterConflictVM> parameters ,string categories)
        {
            try
            {
                GenericParameterConflictVM genericParameter;
                //special for parameter conversion
                if (algoList.Count > 1 && !string.IsNullOrWhiteSpace(algoList[1].Header))
                {
                    for (int i = 1; i < algoList.Count; i++)
                    {
                        // Entries are matched by header. A local entry with no match is reported
                        // only if its value is non-blank, with ComparedContent left unset; a match
                        // with a different value gets both sides.
                        int result = other.algoList.FindIndex(x => x.Header == this.algoList[i].Header);
                        genericParameter = new GenericParameterConflictVM();
                        genericParameter.Categories = this.algoList[0].Header;
                        genericParameter.Parameter = this.algoList[0].Value + " " + this.algoList[i].Header;
                        genericParameter.LocalContent = this.algoList[i].Value;
                        if (result < 0 && !string.IsNullOrWhiteSpace(this.algoList[i].Value))
                        {
                            parameters.Add(genericParameter);
                        }
                        else if (result >= 0 && this.algoList[i].Value != other.algoList[result].Value)
                        {
                            genericParameter.ComparedContent = other.algoList[result].Value;
                            parameters.Add(genericParameter);
                        }
                    }

                    // The second pass reports headers found only in other. Headers present on both
                    // sides were handled above, so they are not reported twice.
                    if (other.algoList != null && other.algoList.Count > 1)
                    {
                        for (int i = 1; i < other.algoList.Count; i++)
                        {
                            int result = this.algoList.FindIndex(x => x.Header == other.algoList[i].Header);
                            if(result < 0 && !string.IsNullOrWhiteSpace(other.algoList[i].Value))
                            {
                                genericParameter = new GenericParameterConflictVM();
                                genericParameter.Categories = this.algoList[0].Header;
                                genericParameter.Parameter = this.algoList[0].Value + " " + other.algoList[i].Header;
                                genericParameter.ComparedContent = other.algoList[i].Value;
                                parameters.Add(genericParameter);
                            }
                        }
                    }
                }
                else //typical parameters
                {
                    //refdes, polarity
                    if (this.algoList.Count > 1)
                    {
                        // Alternating layout: even indices hold names and odd indices hold values,
                        // and the extra i++ below makes the loop step by two. For [refdes, R1,
                        // polarity, +], names are read at 0 and 2. The matched index plus one
                        // gives other's value. An odd count makes i + 1 run past the end and
                        // throw.
                        for (int i = 0; i < this.algoList.Count; i++)
                        {
                            int result = other.algoList.FindIndex(x => x.Value == this.algoList[i].Value);
                            genericParameter = new GenericParameterConflictVM();
                            genericParameter.Categories = categories;
                            genericParameter.Parameter = this.algoList[i].Value;
                            genericParameter.LocalContent = this.algoList[i + 1].Value;
                            if (result < 0 && !string.IsNullOrWhiteSpace(this.algoList[i + 1].Value))
                            {
                                parameters.Add(genericParameter);
                            }
                            else if (result >= 0 && this.algoList[i + 1].Value != other.algoList[result + 1].Value)
                            {
                                genericParameter.ComparedContent = other.algoList[result + 1].Value;
                                parameters.Add(genericParameter);
                            }
                            i++;
                        }
                    }
                    // This pass runs even when this list has one entry or fewer, reporting names
                    // found only in other with ComparedContent set.
                    if (other.algoList != null && other.algoList.Count > 1)
                    {
                        for (int i = 0; i < other.algoList.Count; i++)
                        {
                            int result = this.algoList.FindIndex(x => x.Value == other.algoList[i].Value);
                            if (result < 0 && !string.IsNullOrWhiteSpace(other.algoList[i + 1].Value))
                            {
                                genericParameter = new GenericParameterConflictVM();
                                genericParameter.Categories = categories;
                                genericParameter.Parameter = other.algoList[i].Value;
                                genericParameter.ComparedContent = other.algoList[i + 1].Value;
                                parameters.Add(genericParameter);
                            }
                            i++;
                        }
                    }
                }

            }
            catch (Exception x)
            {
                // Any exception is shown in a message box and logged, and the method returns
                // normally. Rows added before the failure stay in parameters.
                MessageBox.Show("Parameter will not be compared due to : \n" + x.ToString(), "Parameter not Compared", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                GeneralLog.WriteInternalExceptionLog(x.ToString());
            }

        }

        /// <summary>
        /// Lists this instance's own non-blank entries as one-sided rows, used when there is no
        /// counterpart. isBase places values in LocalContent, otherwise in ComparedContent. A
        /// single-pair list yields nothing, and both layouts use the categories argument.
        /// </summary>
        public virtual void GetSelf(ref List<GenericParameterConflictVM> parameters, string categories, bool isBase = true)
        {
            try
            {
                if (algoList.Count == 1) { return; }
                if (algoList.Count > 1 && !string.IsNullOrWhiteSpace(algoList[1].Header))
                {
                    for (int i = 1; i < algoList.Count; i++)
                    {
                        if (!string.IsNullOrWhiteSpace(algoList[i].Value))
                        {
                            GenericParameterConflictVM genericParameter = new GenericParameterConflictVM();
                            genericParameter.Categories = categories;
                            genericParameter.Parameter = this.algoList[0].Value + " " + this.algoList[i].Header;

                            if (isBase) { genericParameter.LocalContent = this.algoList[i].Value; }
                            else { genericParameter.ComparedContent = this.algoList[i].Value; }

                            parameters.Add(genericParameter);
                        }
                    }
                }
                else //typical parameters
                {
                    //refdes, polarity
                    for (int i = 0; i < this.algoList.Count; i+=2)
                    {
                        if (!string.IsNullOrWhiteSpace(this.algoList[i].Value) && !string.IsNullOrWhiteSpace(this.algoList[i + 1].Value))
                        {
                            GenericParameterConflictVM genericParameter = new GenericParameterConflictVM();
                            genericParameter.Categories = categories;
                            genericParameter.Parameter = this.algoList[i].Value;

                            if (isBase) { genericParameter.LocalContent = this.algoList[i + 1].Value; }
                            else { genericParameter.ComparedContent = this.algoList[i + 1].Value; }

                            parameters.Add(genericParameter);
                        }
                    }
                }

            }
            catch (Exception x)
            {
                MessageBox.Show("Parameter will not be compared due to : \n" + x.ToString(), "Parameter not Compared", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                GeneralLog.WriteInternalExceptionLog(x.ToString());
            }

        }
    }

    /// <summary>
    /// Reads fixed positions: Name is the first value, then Model, Designator and Type at indices 1
    /// to 3. Accessing these needs at least that many pairs, or the list indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public class XmlOcv : XmlGeneral
    {
        public XmlOcv() { _xmlType = XmlType.Ocv; }

        public string Name
        {
            get { return FirstValue; }
            set { FirstValue = value; }
        }

        public string Model
        {
            get { return algoList[1].Value; }
            set { algoList[1].Value = value; }
        }

        public string Designator
        {
            get { return algoList[2].Value; }
            set { algoList[2].Value = value; }
        }

        public string Type
        {
            get { return algoList[3].Value; }
            set { algoList[3].Value = value; }
        }
    }
}
