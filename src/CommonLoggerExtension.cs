using System.Collections.Generic;

namespace ZALVATIA.Logging.Shared
{
    public class CommonLoggerExtension
    {
        /// <summary>
        /// Each member's value is the SGR parameter its sequence carries: 30–37 set the foreground,
        /// 90s the bright foreground, 40–47 the background, 100s the bright background, 5 and 6
        /// blink, and 0 clears every attribute. The values must stay distinct, because the
        /// collection initializer in GetAnsiSequences throws on a repeated key.
        /// </summary>
        public enum eAnsiSequences
        {
            Black = 30,
            Red = 31,
            Green = 32,
            Yellow = 33,
            Blue = 34,
            Magenta = 35,
            Cyan = 36,
            White = 37,
            RedBright = 91,
            GreenBright = 92,
            YellowBright = 93,
            BlueBright = 94,
            MagentaBright = 95,
            CyanBright = 96,
            WhiteBright = 97,
            BackgroundBlack = 40,
            BackgroundRed = 41,
            BackgroundGreen = 42,
            BackgroundYellow = 43,
            BackgroundBlue = 44,
            BackgroundMagenta = 45,
            BackgroundCyan = 46,
            BackgroundWhite = 47,
            BackgroundRedBright = 101,
            BackgroundGreenBright = 102,
            BackgroundYellowBright = 103,
            BackgroundBlueBright = 104,
            BackgroundMagentaBright = 105,
            BackgroundCyanBright = 106,
            BackgroundWhiteBright = 107,
            BlinkSlow = 5,
            BlinkFast = 6,
            Reset = 0,
        }

        public const string ANSI_BLACK = "\u001b[30m";
        public const string ANSI_RED = "\u001b[31m";
        public const string ANSI_GREEN = "\u001b[32m";
        public const string ANSI_YELLOW = "\u001b[33m";
        public const string ANSI_BLUE = "\u001b[34m";
        public const string ANSI_MAGENTA = "\u001b[35m";
        public const string ANSI_CYAN = "\u001b[36m";
        public const string ANSI_WHITE = "\u001b[37m";

        /// <summary>
        /// A bright foreground code is the normal code plus 60, so red 31 becomes 91.
        /// </summary>
        public const string ANSI_BLACK_BRIGHT = "\u001b[90m";
        public const string ANSI_RED_BRIGHT = "\u001b[91m";
        public const string ANSI_GREEN_BRIGHT = "\u001b[92m";
        public const string ANSI_YELLOW_BRIGHT = "\u001b[93m";
        public const string ANSI_BLUE_BRIGHT = "\u001b[94m";
        public const string ANSI_MAGENTA_BRIGHT = "\u001b[95m";
        public const string ANSI_CYAN_BRIGHT = "\u001b[96m";
        public const string ANSI_WHITE_BRIGHT = "\u001b[97m";

        /// <summary>
        /// A background code is the foreground code plus 10, so red 31 becomes 41.
        /// </summary>
        public const string ANSI_BG_BLACK = "\u001b[40m";
        public const string ANSI_BG_RED = "\u001b[41m";
        public const string ANSI_BG_GREEN = "\u001b[42m";
        public const string ANSI_BG_YELLOW = "\u001b[43m";
        public const string ANSI_BG_BLUE = "\u001b[44m";
        public const string ANSI_BG_MAGENTA = "\u001b[45m";
        public const string ANSI_BG_CYAN = "\u001b[46m";
        public const string ANSI_BG_WHITE = "\u001b[47m";

        /// <summary>
        /// A bright background code adds 60 to the background code, so 41 becomes 101.
        /// </summary>
        public const string ANSI_BG_BLACK_BRIGHT = "\u001b[100m";
        public const string ANSI_BG_RED_BRIGHT = "\u001b[101m";
        public const string ANSI_BG_GREEN_BRIGHT = "\u001b[102m";
        public const string ANSI_BG_YELLOW_BRIGHT = "\u001b[103m";
        public const string ANSI_BG_BLUE_BRIGHT = "\u001b[104m";
        public const string ANSI_BG_MAGENTA_BRIGHT = "\u001b[105m";
        public const string ANSI_BG_CYAN_BRIGHT = "\u001b[106m";
        public const string ANSI_BG_WHITE_BRIGHT = "\u001b[107m";

        /// <summary>
        /// Terminals may show these at either speed or ignore them.
        /// </summary>
        public const string ANSI_BLINK_SLOW = "\u001b[5m";
        public const string ANSI_BLINK_FAST = "\u001b[6m";

        /// <summary>
        /// Clears colors and blink together, so write it after colored text to return later output
        /// to the terminal's defaults.
        /// </summary>
        public const string ANSI_RESET = "\u001b[0m";

        public static IDictionary<eAnsiSequences, string> GetAnsiSequences(bool enabled = true)
        {
            // The enabled check is repeated in each entry, so both modes have the same 33 keys and
            // differ only in their values.
            return new Dictionary<eAnsiSequences, string>
            {
                {
                    eAnsiSequences.Black, enabled ? ANSI_BLACK : string.Empty
                },
                {
                    eAnsiSequences.Red, enabled ? ANSI_RED : string.Empty
                },
                {
                    eAnsiSequences.Green, enabled ? ANSI_GREEN : string.Empty
                },
                {
                    eAnsiSequences.Yellow, enabled ? ANSI_YELLOW : string.Empty
                },
                {
                    eAnsiSequences.Blue, enabled ? ANSI_BLUE : string.Empty
                },
                {
                    eAnsiSequences.Magenta, enabled ? ANSI_MAGENTA : string.Empty
                },
                {
                    eAnsiSequences.Cyan, enabled ? ANSI_CYAN : string.Empty
                },
                {
                    eAnsiSequences.White, enabled ? ANSI_WHITE : string.Empty
                },
                {
                    eAnsiSequences.RedBright, enabled ? ANSI_RED_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.GreenBright, enabled ? ANSI_GREEN_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.YellowBright, enabled ? ANSI_YELLOW_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BlueBright, enabled ? ANSI_BLUE_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.MagentaBright, enabled ? ANSI_MAGENTA_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.CyanBright, enabled ? ANSI_CYAN_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.WhiteBright, enabled ? ANSI_WHITE_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BackgroundBlack, enabled ? ANSI_BG_BLACK : string.Empty
                },
                {
                    eAnsiSequences.BackgroundRed, enabled ? ANSI_BG_RED : string.Empty
                },
                 {
                    eAnsiSequences.BackgroundGreen, enabled ? ANSI_BG_GREEN : string.Empty
                },
                {
                    eAnsiSequences.BackgroundYellow, enabled ? ANSI_BG_YELLOW : string.Empty
                },
                {
                    eAnsiSequences.BackgroundBlue, enabled ? ANSI_BG_BLUE : string.Empty
                },
                {
                    eAnsiSequences.BackgroundMagenta, enabled ? ANSI_BG_MAGENTA : string.Empty
                },
                {
                    eAnsiSequences.BackgroundCyan, enabled ? ANSI_BG_CYAN : string.Empty
                },
                {
                    eAnsiSequences.BackgroundWhite, enabled ? ANSI_BG_WHITE : string.Empty
                },
                {
                    eAnsiSequences.BackgroundRedBright, enabled ? ANSI_BG_RED_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BackgroundGreenBright, enabled ? ANSI_BG_GREEN_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BackgroundYellowBright, enabled ? ANSI_BG_YELLOW_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BackgroundBlueBright, enabled ? ANSI_BG_BLUE_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BackgroundMagentaBright, enabled ? ANSI_BG_MAGENTA_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BackgroundCyanBright, enabled ? ANSI_BG_CYAN_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BackgroundWhiteBright, enabled ? ANSI_BG_WHITE_BRIGHT : string.Empty
                },
                {
                    eAnsiSequences.BlinkSlow, enabled ? ANSI_BLINK_SLOW : string.Empty
                },
                {
                    eAnsiSequences.BlinkFast, enabled ? ANSI_BLINK_FAST : string.Empty
                },
                {
                    eAnsiSequences.Reset, enabled ? ANSI_RESET : string.Empty
                },

            };

            
        }
    }
}
