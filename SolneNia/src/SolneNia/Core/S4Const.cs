namespace SolneNia.Core
{
    /// <summary>
    /// The constants classes that the build catalog resources import statically (SpawnerResource,
    /// WallResource, WallTrimResource); they use none of their members yet.
    /// </summary>
    public static class S4Const
    {
        public static class Resources
        {
            public static class Object
            {
                public static class BuyBuild
                {
                }
            }
        }
    }
}
