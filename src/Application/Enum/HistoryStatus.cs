/*
 * History states: NONE has an empty Description, while UPDATE and READ carry their own names.
 */
using System.ComponentModel;

namespace RalbeRex.Application.Enum
{
    public enum HistoryStatus
    {
        [Description("")]
        NONE,
        [Description("UPDATE")]
        UPDATE,
        [Description("READ")]
        READ
    }
}
