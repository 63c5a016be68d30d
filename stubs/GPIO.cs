// Stands in for the board support package's GPIO driver (the buzzer on GPIO1_28 and the backlight on
// GPIO1_18). This machine has no such pins: each pin's mode and state are kept, shared by all GPIO
// objects as the hardware's would be.
using System.Collections.Generic;

namespace GarsaRex.Buzzer.GPIO
{
    public enum GPIOPin
    {
        GPIO1_18,
        GPIO1_28
    }

    public class GPIO
    {
        private static readonly Dictionary<GPIOPin, bool> s_PinIsInput = new Dictionary<GPIOPin, bool>();
        private static readonly Dictionary<GPIOPin, bool> s_PinState = new Dictionary<GPIOPin, bool>();

        public void SetMode(GPIOPin pin, bool input)
        {
            lock (s_PinState)
                s_PinIsInput[pin] = input;
        }

        public void SetBit(GPIOPin pin)
        {
            lock (s_PinState)
                s_PinState[pin] = true;
        }

        public void ClearBit(GPIOPin pin)
        {
            lock (s_PinState)
                s_PinState[pin] = false;
        }
    }
}
