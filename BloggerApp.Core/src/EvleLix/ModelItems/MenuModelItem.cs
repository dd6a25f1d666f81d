/*
 * Display entry for a menu, pairing a heading, an image URL and a type with the stored item.
 * ToString returns the heading, so list controls show it.
 */
using System;

namespace EvleLix.ModelItems
{
    public class MenuModelItem
    {
        public MenuModelItem()
        {
        }

        public string Heading { get; set; }
        public string ImgUrl { get; set; }
        public BloggerApp.Core.DBMenuItem Item { get; set; }
        public int? Type { get; set; }

        public override string ToString()
        {
            return Heading;
        }
    }
}
