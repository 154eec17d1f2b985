// Stand-in for the InputSimulator library (WindowsInput): key presses are sent to the focused window
// through System.Windows.Forms.SendKeys.
using System.Windows.Forms;
using WindowsInput.Native;

namespace WindowsInput
{
    public class InputSimulator
    {
        public InputSimulator()
        {
            Keyboard = new KeyboardSimulator();
        }

        public KeyboardSimulator Keyboard { get; private set; }
    }

    public class KeyboardSimulator
    {
        public KeyboardSimulator KeyPress(VirtualKeyCode keyCode)
        {
            SendKeys.SendWait(ToSendKeys(keyCode));
            return this;
        }

        private static string ToSendKeys(VirtualKeyCode keyCode)
        {
            switch (keyCode)
            {
                case VirtualKeyCode.TAB: return "{TAB}";
                case VirtualKeyCode.RETURN: return "{ENTER}";
                case VirtualKeyCode.ESCAPE: return "{ESC}";
                case VirtualKeyCode.BACK: return "{BACKSPACE}";
                // Other codes are sent as the character with that number, not as a press of the
                // key as in InputSimulator.
                default: return ((char)keyCode).ToString();
            }
        }
    }
}

namespace WindowsInput.Native
{
    public enum VirtualKeyCode
    {
        BACK = 0x08,
        TAB = 0x09,
        RETURN = 0x0D,
        ESCAPE = 0x1B
    }
}
