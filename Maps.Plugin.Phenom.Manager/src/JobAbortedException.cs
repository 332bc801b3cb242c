/*
 * Exception type with no members of its own, told apart from other failures only by its type when
 * caught.
 */
using System;

namespace Maps.Plugin.Phenom.Manager
{
    public class JobAbortedException : Exception
    { }
}
