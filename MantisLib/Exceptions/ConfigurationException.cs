/*
 * Exception thrown when required settings or setup arguments are missing or empty.
 */
using System;

namespace MantisLib.Exceptions
{
    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message) : base(message) { }
    }
}
