using System;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Stored by ProtoMember number like the other records here; Obsolete_ members still hold their
    /// numbers, and giving one of those numbers to a new member would misread stored data.
    /// </summary>
    [ProtoContract()]
    public sealed class EmailSettings : Object
    {
        /// <summary>
        /// The default sender
        /// </summary>
        [ProtoMember(1)]
        public string From = null;

        /// <summary>
        /// If true use custom SMTP server
        /// </summary>
        [ProtoMember(2)]
        public bool UseCustomSmtpServer = false;

        /// <summary>
        /// The Host of the SMTP Server
        /// </summary>
        [ProtoMember(3)]
        public string Host = null;

        /// <summary>
        /// The Port of the SMTP Server
        /// </summary>
        [ProtoMember(4)]
        public int? Port = null;


        /// <summary>
        /// If true SSL connection required
        /// </summary>
        [ProtoMember(5)]
        public bool SSL = false;

        /// <summary>
        /// If true user name and password needed
        /// </summary>
        [ProtoMember(6)]
        public bool RequiresAuthentication = false;

        /// <summary>
        /// Username to connect to SMTP server
        /// </summary>
        [ProtoMember(7)]
        public string Username = null;

        /// <summary>
        /// Password to connect to SMTP server
        /// </summary>
        [ProtoMember(8)]
        public string Password = null;

        /// <summary>
        /// If true track email
        /// </summary>
        [ProtoMember(9)]
        public bool Obsolete_TrackingEnabled = false;

        /// <summary>
        /// If true copy email to sender
        /// </summary>
        [ProtoMember(10)]
        public bool SendCopy = false;

        /// <summary>
        /// The sender name
        /// </summary>
        [ProtoMember(11)]
        public string Name = null;

        /// <summary>
        /// The page size
        /// </summary>
        [ProtoMember(12)]
        public PageSize PageSize;

        /// <summary>
        /// The email sending format
        /// </summary>
        [ProtoMember(13)]
        public EmailSendingFormat EmailSendingFormat;


        /// <summary>
        /// The new password if changing
        /// </summary>
        [ProtoMember(14)]
        public string NewPassword = null;

        /// <summary>
        /// The display text is the same localized label for every instance; it never shows the
        /// sender, host or user name.
        /// </summary>
        public override string ToString()
        {
            return Manager.Globalization.Strings.EmailSettings;
        }
    }
}
