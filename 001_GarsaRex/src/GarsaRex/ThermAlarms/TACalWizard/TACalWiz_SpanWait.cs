/*
 * The span calibration's wait: the zero wait's 30-second countdown, between TACalWiz_Span and
 * TACalWiz_Finish. On Next the wizard sends the span calibration (SendSpanCal) to the therm alarm.
 */
namespace GarsaRex.ThermAlarms.TACalWizard
{
    public class TACalWiz_SpanWait : TACalWiz_ZeroWait
    {
        public TACalWiz_SpanWait(string title, string desc)
            : base(title, desc)
        {
            this.Name = "TACalWiz_SpanWait";
            this.NextStep = m_strNext = "TACalWiz_Finish";
            this.PreviousStep = m_strPrev = "TACalWiz_Span";
        }

        protected override void SendCal(TACalWizard wiz)
        {
            wiz.SendSpanCal();
        }
    }
}
