/*
 * Defines two sealed exception types that have only parameterless constructors, so neither carries
 * a message, inner exception or extra data.
 */
using System;

namespace Manager.Persistence
{
    public sealed class FileCorruptedException : Exception
    {
        public FileCorruptedException()
        {
        }
    }

    public sealed class FileInvalidException : Exception
    {
        public FileInvalidException()
        {
        }
    }
}
