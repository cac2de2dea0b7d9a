using System;

namespace MantisLib
{
    public enum ResutTypes
    {
        Ok=1,
        Exception=2
    }
}
