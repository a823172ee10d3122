/*
 * Exception type for the library; the overridden Message getter adds the prefix on each read,
 * while base.Message keeps the raw constructor text.
 */
using System;

namespace RalneVan
{
    /// <summary>
    /// Prefixes every message with "[RalneVan] ".
    /// </summary>
    public class BratetorException : Exception
    {
        public BratetorException(string msg)
            : base(msg)
        {
        }

        public override string Message
        {
            get
            {
                return "[RalneVan] " + base.Message;
            }
        }
    }
}
