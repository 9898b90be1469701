/*
 * Six message indicator kinds, numbered 0 for Error through 5 for Assignment.
 */
using System;
using System.Windows;

namespace RalbeRex.Application.Enum
{
    public enum MessageIndicator
    {
        Error,
        Exclamation,
        Question,
        Information,
        Warning,
        Assignment
    }
}
