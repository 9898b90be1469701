/*
 * Event delegate with the same sender and EventArgs shape as EventHandler.
 */
using System;

namespace RalbeRex.JPEvent
{
    public delegate void JPEventHandler(object sender, EventArgs e);
}
