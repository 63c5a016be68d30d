/*
 * Enumerations set a wizard page's layout and close handling, and a delegate types handlers that
 * take ShowStepEventArgs.
 */
using System;

namespace WizardBase
{
    public enum PageLayout
    {
        InteriorPage,
        ExteriorPage,
        None
    }

    public enum AllowClose
    {
        Ask,
        [Obsolete("Use AllowClose.Ask instead")]
        AskIfNotFinish,
        AlwaysAllow
    }

    public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);
}
