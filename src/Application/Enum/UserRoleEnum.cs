/*
 * UserRole Descriptions are keys ending in _title rather than display text. UserState members
 * carry an mvt prefix. Administrator is 0, so it is the default role.
 */
using System.ComponentModel;

namespace RalbeRex.Application.Enum
{
    public enum UserRole
    {
        [Description("administrator_title")]
        Administrator,

        [Description("engineer_title")]
        Engineer,

        [Description("developer_title")]
        Developer,

        [Description("technician_title")]
        Technician,

        [Description("operator_title")]
        Operator,

        [Description("none_title")]
        None
    }

    public enum UserState
    {
        mvtUnknown,
        mvtOperator,
        mvtEngineer,
        mvtNOLP
    }
}
