/*
 * Identifies a project by a fixed Guid with a changeable display name; equality and hashing use
 * only the Guid, so same-Guid instances with different names are equal.
 */
using System;

namespace Rendario.Applications.Perseus.Plugin.Interfaces.DataStructures
{
    public class ProjectInfo
    {
        public ProjectInfo(Guid guid, string displayName)
        {
            Guid = guid;
            DisplayName = displayName;
        }

        public Guid Guid { get; }
        public string DisplayName { get; set; }

        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // as yields null for a null or non-ProjectInfo argument, and Equals then returns
            // false.
            var other = obj as ProjectInfo;

            if (other != null)
                return Guid.Equals(other.Guid);

            return false;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
