/*
 * A marker attribute with no members, so it carries no data.
 */
using System;

namespace Google.Maps.Util
{
    internal class VisibleForTesting : Attribute
    {
    }
}
