using System;

namespace SolneNia.Shared
{
    /// <summary>
    /// The assembly attribute that names the build's release channel; AppModel.BuildType reads it
    /// from the entry assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class BRADATOBuildAttribute : Attribute
    {
        public BRADATOBuildAttribute(BRADATOBuildType buildType)
        {
            BuildType = buildType;
        }

        public BRADATOBuildType BuildType { get; }
    }
}
