/*
 * Two outcome kinds numbered from one, so a default zero names neither.
 */
using System;

namespace MantisLib
{
    public enum ResultTypes
    {
        Ok=1,
        Exception=2
    }
}
