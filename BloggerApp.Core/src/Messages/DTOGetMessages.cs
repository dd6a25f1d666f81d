/*
 * Shape of one message. Unlike the nullable user ids, Type and AddedDate are not nullable and
 * default to zero and DateTime.MinValue when not set.
 */
using System;

using MvvmCross.Platform;

namespace BloggerApp.Core.Messages
{
    public class DTOGetMessages
    {
        public DTOGetMessages()
        {

        }

        public string Text { get; set;}
        public int Type { get; set; }
        public string Id { get; set; }
        public int? FromUserId { get; set; }
        public int? ToUserId { get; set; }
        public DateTime AddedDate { get; set; }

    }
}
