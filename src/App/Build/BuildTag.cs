using System;

namespace App.Build
{
    // Marks a class that belongs to the build of the launcher.
    [AttributeUsage(AttributeTargets.Class)]
    public class BuildTag : Attribute
    {
    }
}
