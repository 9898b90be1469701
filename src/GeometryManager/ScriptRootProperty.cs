/*
 * Holds one integer value, read from a text box or given directly, and two ordered lists of
 * arithmetic steps that turn it into a forward value and an inverse value, or undo those steps to
 * map a result back. m_value is the shared starting point. The constructors and RefreshValue set
 * it, and each GetActual call replays a script over a copy of it without changing it. The reverse
 * methods walk a script backwards with each operator swapped. When the inverse script is empty,
 * both inverse-named methods fall back to the main script, so inverse steps only need appending
 * where the two differ.
 */
using System;
using System.Collections.Generic;

namespace RalbeRex.GeometryManager
{
    public class ScriptRootProperty
    {
        #region Axis3 Control Script Properties

        public System.Windows.Controls.TextBox m_control;
        public int m_value;
        public List<ScriptProperty> m_script;
        public List<ScriptProperty> m_inverse_script;

        #endregion

        #region Axis3 Control Script Constructor

        /// <summary>
        /// Int32.Parse reads the box text once here, and non-numeric or empty text throws a
        /// FormatException, so the box must already hold an integer.
        /// </summary>
        public ScriptRootProperty(System.Windows.Controls.TextBox control)
        {
            m_control = control;
            m_value = Int32.Parse(control.Text);
            m_script = new List<ScriptProperty>();
            m_inverse_script = new List<ScriptProperty>();
        }


        /// <summary>
        /// With no control attached, RefreshValue does nothing and m_value keeps val until it is
        /// set directly.
        /// </summary>
        public ScriptRootProperty(int val)
        {
            m_control = null;
            m_value = val;
            m_script = new List<ScriptProperty>();
            m_inverse_script = new List<ScriptProperty>();
        }

        #endregion

        #region Axis3 Control Script Public Function

        public void ResetValue(int val = 0)
        {
            m_value = 0;
        }

        /// <summary>
        /// Steps run in the order they are appended, so Add 5 then Multiply 2 gives a different
        /// result from Multiply 2 then Add 5.
        /// </summary>
        public void AppendScript(Application.Enum.EnumGeometry.MathMode mode, int val)
        {
            ScriptProperty sp = new ScriptProperty();
            sp.m_mode = mode;
            sp.m_cal_value = val;
            m_script.Add(sp);
        }

        public void AppendInverseScript(Application.Enum.EnumGeometry.MathMode mode, int val)
        {
            ScriptProperty sp = new ScriptProperty();
            sp.m_mode = mode;
            sp.m_cal_value = val;
            m_inverse_script.Add(sp);
        }

        /// <summary>
        /// GetActualValue reads m_value, not the box, so call this first to pick up edits made in
        /// the control. The same parse rule as the constructor applies.
        /// </summary>
        public void RefreshValue()
        {
            if (m_control != null)
            {
                m_value = Int32.Parse(m_control.Text);
            }
        }

        /// <summary>
        /// Applies each step left to right in integer math, e.g. m_value 3 with Add 5, Multiply 2
        /// gives (3+5)*2 = 16. Divide truncates toward zero and throws DivideByZeroException on a
        /// zero step. A mode outside the four cases leaves the value unchanged, and overflow wraps
        /// in C#'s default unchecked context.
        /// </summary>
        public int GetActualValue()
        {
            int actual_Value = m_value;
            foreach (var m in m_script)
            {
                switch (m.m_mode)
                {
                    case Application.Enum.EnumGeometry.MathMode.Add:
                        actual_Value = actual_Value + m.m_cal_value;
                        break;
                    case Application.Enum.EnumGeometry.MathMode.Minus:
                        actual_Value = actual_Value - m.m_cal_value;
                        break;
                    case Application.Enum.EnumGeometry.MathMode.Multiply:
                        actual_Value = actual_Value * m.m_cal_value;
                        break;
                    case Application.Enum.EnumGeometry.MathMode.Divide:
                        actual_Value = actual_Value / m.m_cal_value;
                        break;
                }
            }

            return actual_Value;
        }

        public int GetActualInverseValue()
        {
            // An empty inverse script falls back to the forward result, so both getters agree
            // until inverse steps are added.
            if (m_inverse_script.Count > 0)
            {
                int actual_Value = m_value;
                foreach (var m in m_inverse_script)
                {
                    switch (m.m_mode)
                    {
                        case Application.Enum.EnumGeometry.MathMode.Add:
                            actual_Value = actual_Value + m.m_cal_value;
                            break;
                        case Application.Enum.EnumGeometry.MathMode.Minus:
                            actual_Value = actual_Value - m.m_cal_value;
                            break;
                        case Application.Enum.EnumGeometry.MathMode.Multiply:
                            actual_Value = actual_Value * m.m_cal_value;
                            break;
                        case Application.Enum.EnumGeometry.MathMode.Divide:
                            actual_Value = actual_Value / m.m_cal_value;
                            break;
                    }
                }

                return actual_Value;
            }
            else
            {
                return GetActualValue();
            }
        }

        /// <summary>
        /// Walks the script from last step to first and undoes each one. For Add 5, Multiply 2, an
        /// input of 16 becomes 16/2 = 8, then 8-5 = 3. The undo matches the forward value only when
        /// no division truncated: Divide 2 takes 7 to 3, and reversing gives 6. A Multiply 0 step
        /// throws here.
        /// </summary>
        public int GetReverseValue(int val)
        {
            for (int i = m_script.Count - 1; i >= 0; i--)
            {
                switch (m_script[i].m_mode)
                {
                    case Application.Enum.EnumGeometry.MathMode.Add:
                        val = val - m_script[i].m_cal_value;
                        break;
                    case Application.Enum.EnumGeometry.MathMode.Minus:
                        val = val + m_script[i].m_cal_value;
                        break;
                    case Application.Enum.EnumGeometry.MathMode.Multiply:
                        val = val / m_script[i].m_cal_value;
                        break;
                    case Application.Enum.EnumGeometry.MathMode.Divide:
                        val = val * m_script[i].m_cal_value;
                        break;

                }
            }

            return val;
        }

        /// <summary>
        /// Same backward walk over the inverse script, pairing with GetActualInverseValue,
        /// including its fallback to the main script when this one is empty.
        /// </summary>
        public int GetReverseInverseValue(int val)
        {
            if (m_inverse_script.Count > 0)
            {
                for (int i = m_inverse_script.Count - 1; i >= 0; i--)
                {
                    switch (m_inverse_script[i].m_mode)
                    {
                        case Application.Enum.EnumGeometry.MathMode.Add:
                            val = val - m_inverse_script[i].m_cal_value;
                            break;
                        case Application.Enum.EnumGeometry.MathMode.Minus:
                            val = val + m_inverse_script[i].m_cal_value;
                            break;
                        case Application.Enum.EnumGeometry.MathMode.Multiply:
                            val = val / m_inverse_script[i].m_cal_value;
                            break;
                        case Application.Enum.EnumGeometry.MathMode.Divide:
                            val = val * m_inverse_script[i].m_cal_value;
                            break;
                    }
                }
                return val;
            }
            else
            {
                return GetReverseValue(val);
            }

        }

        #endregion

    }

}
