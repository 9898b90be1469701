/*
 * Pairs an int calculation value with an EnumGeometry.MathMode in public fields.
 */
using System.Windows;
using RalbeRex.Application.Enum;

namespace RalbeRex.GeometryManager
{
    public struct ScriptProperty
    {
        public int m_cal_value;
        public EnumGeometry.MathMode m_mode;
    }
}
