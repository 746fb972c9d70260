// Stand-in for android.view.KeyEvent: a key press or release with the character it types
// (US layout: letters, digits, space and a few signs).
namespace Android.Views
{
    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum Keycode
    {
        Unknown = 0,
        Back = 4,
        Num0 = 7, Num1, Num2, Num3, Num4, Num5, Num6, Num7, Num8, Num9,
        A = 29, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Comma = 55,
        Period = 56,
        Space = 62,
        Enter = 66,
        Minus = 69,
        Slash = 76,
        NumpadEnter = 160,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEvent(KeyEventActions action, Keycode code, bool shiftPressed) : this(action, code)
        {
            IsShiftPressed = shiftPressed;
        }

        public KeyEventActions Action { get; }

        public Keycode KeyCode { get; }

        public bool IsShiftPressed { get; }

        /// <summary>The character the key types, 0 for none.</summary>
        public int UnicodeChar
        {
            get
            {
                if (KeyCode >= Keycode.A && KeyCode <= Keycode.Z)
                    return (IsShiftPressed ? 'A' : 'a') + (KeyCode - Keycode.A);
                // Shift changes no digit here and Enter gives 0, where Android's keymap gives the
                // shifted sign (such as '!') and a newline.
                if (KeyCode >= Keycode.Num0 && KeyCode <= Keycode.Num9)
                    return '0' + (KeyCode - Keycode.Num0);
                switch (KeyCode)
                {
                    case Keycode.Comma: return ',';
                    case Keycode.Period: return '.';
                    case Keycode.Space: return ' ';
                    case Keycode.Minus: return IsShiftPressed ? '_' : '-';
                    case Keycode.Slash: return '/';
                    default: return 0;
                }
            }
        }
    }
}
