/*
 * Event handler shapes shared by the workflow controls and MainForm. The Alt form carries one extra
 * object, which StudyStartControl uses to hand the MainForm on to PostRegistrationForm.
 */
using System;

namespace prineRix
{
    public delegate void delegateEventHandler(object sender, EventArgs e);

    public delegate void delegateEventHandlerAlt(object sender, EventArgs e, object obj);
}
