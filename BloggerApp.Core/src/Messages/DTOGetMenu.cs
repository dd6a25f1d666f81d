/*
 * JSON shape of one menu entry. Nullable numbers stay null when absent, and EVersion decides how
 * BLGetMenuJob reads DisplayName and InsideText.
 */
using MvvmCross.Platform;

namespace BloggerApp.Core.Messages
{
    public class DTOGetMenu
    {
        public DTOGetMenu()
        {

        }

        public int? Id { get; set; }
        public int? type { get; set; }
        public int? EVersion { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string InsideText { get; set; }
        public string ImageGuid { get; set; }
        public int? FromAppListedId { get; set; }


    }
}
