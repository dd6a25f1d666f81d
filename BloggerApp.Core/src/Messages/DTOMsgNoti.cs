/*
 * Notification shape pairing a type number and text with an optional message that defaults to
 * null.
 */
using MvvmCross.Platform;

namespace BloggerApp.Core.Messages
{
    public class DTOMsgNoti
    {
        public DTOMsgNoti()
        {

        }

        public int type { get; set; }

        public string Text { get; set; }

        public DTOGetMessages Message { get; set; } = null;
    }
}
